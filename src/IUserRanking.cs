/*
 * Gives a user's total, monthly, friends and country ranking values.
 */
namespace CoreNS
{
	public interface IUserRanking
	{
		string UserId { get; }
		long TotalRanking { get; }
		long MonthRanking { get; }
		long FriendsRanking { get; }
		long CountryRanking { get; }
	}
}
