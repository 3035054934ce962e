/*
 * Fixed "Turist" venue tier with a bet of 500 and minimum level 5; the VIP flag is set by the
 * constructor.
 */
namespace CoreNS
{
	public class TuristVenue : IVenue
	{
		public const string NAME = "Turist";
		private bool isVip;

		public TuristVenue (bool isVip)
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
				return 500;
			}
		}

		public int MinimumLevel {
			get {
				return 5;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
