/*
 * Holds the scatter match count and multiplier; HasPrize is true only for a positive multiplier.
 */
namespace CoreNS
{
	public class SlotsScatterPrize
	{
		public SlotsScatterPrize(int repetitions, int prizeMultiplier){
			this.Repetitions = repetitions;
			this.PrizeMultiplier = prizeMultiplier;
		}

		public int Repetitions{ get; private set;}

		public int PrizeMultiplier{ get; private set;}

		public bool HasPrize()
		{
			return PrizeMultiplier > 0;
		}
	}
}
