/*
 * Server-sent ad statistics for one user. AdsManager accepts it only when userId matches the
 * current player, feeds the login bonus, weekly matches and payment counts into its ad weight, and
 * takes the level from the player's score instead.
 */
namespace CoreNS {
	public class UserAdsInfo {

		public string userId { get; set; }
		public bool isVip { get; set; }
		public int consecutiveLoginBonus { get; set; }
		public int matchesInAWeek { get; set; }
		public int realPaymentsInThreeMonths { get; set; }
		public int realPaymentsInTwelveMonths { get; set; }
		public int maxLevelGame { get; set; }

		public UserAdsInfo() {
		}
	}
}
