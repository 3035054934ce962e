/*
 * Holds a single integer coin amount as a settable property, with no checks.
 */
namespace CoreNS
{
	public class BetCoins
	{
		public BetCoins()
		{
		}

		public int amount
		{
			get;
			set;
		}
	}
}
