/*
 * Describes one online list entry: user id, score and player status string.
 */
namespace CoreNS
{
	public interface IPlayerOnlineListData
	{
		string UserId { get; }
		int Score { get; }
		string PlayerStatus { get; }
	}
}
