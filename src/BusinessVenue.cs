/*
 * Fixed venue tier named "Business" with a bet of 10000 and minimum level 20; only the VIP flag
 * varies per instance.
 */
namespace CoreNS
{
	public class BusinessVenue : IVenue
	{
		public const string NAME = "Business";
		private bool isVip;

		public BusinessVenue (bool isVip)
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
				return 10000;
			}
		}

		public int MinimumLevel {
			get {
				return 20;
			}
		}

		public bool IsVip {
			get {
				return this.isVip;
			}
		}
	}
}
