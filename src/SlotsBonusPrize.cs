/*
 * Holds how many bonus symbols a spin matched, as one bonus prize.
 */
namespace CoreNS
{
	public class SlotsBonusPrize 
	{
		public SlotsBonusPrize (int repetitions){
			Repetitions = repetitions;
		}

		public int Repetitions { get; private set;}
	}
}
