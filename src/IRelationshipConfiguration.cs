/*
 * Gives separate friend and blocked-player limits for regular, VIP and premium users.
 */
namespace CoreNS
{
	public interface IRelationshipConfiguration
	{
		int MaxFriendsRegularUser { get; }
		int MaxFriendsVipUser { get; }
		int MaxFriendsPremiumUser { get; }
		int MaxBlockedRegularUser { get; }
		int MaxBlockedVipUser { get; }
		int MaxBlockedPremiumUser { get; }
	}
}
