/*
 * Holds one user's ranks on four leaderboards (total, last month, friends and country), fixed at
 * construction.
 */
namespace CoreNS
{
	public class UserRanking : IUserRanking
	{
		private string userId;

		private long totalRanking;

		private long monthRanking;

		private long friendsRanking;

		private long countryRanking;

		public string UserId
		{
			get
			{
				return userId;
			}
		}

		public long TotalRanking
		{
			get
			{
				return totalRanking;
			}
		}

		public long MonthRanking
		{
			get
			{
				return monthRanking;
			}
		}

		public long FriendsRanking
		{
			get
			{
				return friendsRanking;
			}
		}

		public long CountryRanking
		{
			get
			{
				return countryRanking;
			}
		}

		/// <summary>
		/// The ranks are all long values, so swapping argument order still compiles but stores the
		/// ranks in the wrong fields. The order is total, month, friends, country.
		/// </summary>
		public UserRanking(string userId, long totalRanking, long monthRanking, long friendsRanking, long countryRanking)
		{
			this.userId = userId;
			this.totalRanking = totalRanking;
			this.monthRanking = monthRanking;
			this.friendsRanking = friendsRanking;
			this.countryRanking = countryRanking;
		}
	}
}
