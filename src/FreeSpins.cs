/*
 * Pairs a BetCoins bet with a free-spin count; both are plain settable properties.
 */
namespace CoreNS
{
	public class FreeSpins
	{
		public FreeSpins()
		{
		}

		public BetCoins betCoins
		{
			get;
			set;
		}

		public int freeSpins
		{
			get;
			set;
		}
	}
}
