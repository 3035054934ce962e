/*
 * Carries the free-coin amount awarded by the server to SlotsManager.
 */
namespace CoreNS
{
	public class SlotFreeCoinsResult 
	{
		public SlotFreeCoinsResult(int freeCoins){
			FreeCoins = freeCoins;
		}

		public int FreeCoins{ get; private set;}
	}
}
