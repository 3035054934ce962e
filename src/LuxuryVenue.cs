/*
 * Fixed "Luxury" venue tier: bet 50000, minimum level 40, with the VIP flag taken from the
 * constructor.
 */
namespace CoreNS
{
	public class LuxuryVenue : IVenue
	{
		public const string NAME = "Luxury";
		private bool isVip;

		public LuxuryVenue (bool isVip)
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
				return 50000;
			}
		}

		public int MinimumLevel {
			get {
				return 40;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
