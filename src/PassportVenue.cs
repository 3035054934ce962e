/*
 * Fixed "Passport" venue tier with a bet of 100 and no minimum level; the VIP flag comes from the
 * constructor.
 */
namespace CoreNS
{
	public class PassportVenue : IVenue
	{
		public const string NAME = "Passport";
		private bool isVip;

		public PassportVenue (bool isVip)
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
				return 100;
			}
		}

		public int MinimumLevel {
			get {
				return 0;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
