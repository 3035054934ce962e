/*
 * Fixed "Priority" venue tier with a bet of 2000 and minimum level 10; only the VIP flag is set
 * per instance.
 */
namespace CoreNS
{
	public class PriorityVenue : IVenue
	{
		public const string NAME = "Priority";
		private bool isVip;

		public PriorityVenue (bool isVip)
		{
			this.isVip = isVip;
		}

		public string Name {
			get {
				return NAME;
			}
		}

		public int Bet {
			get {
				return 2000;
			}
		}

		public int MinimumLevel {
			get {
				return 10;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
