/*
 * Venue for offline play with no bet and no level requirement; it is never VIP and its constructor
 * takes no flag.
 */
namespace CoreNS
{
	public class OfflineVenue : IVenue
	{
		public const string NAME = "Offline";

		public OfflineVenue ()
		{
		}

		public string Name {
			get {
				return NAME;
			}
		}

		public int Bet {
			get {
				return 0;
			}
		}

		public int MinimumLevel {
			get {
				return 0;
			}
		}

		public bool IsVip {
			get {
				return false;
			}
		}
	}
}
