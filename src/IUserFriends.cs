/*
 * Holds a user's friend id list and checks friendship by player or by user id.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IUserFriends
	{
		string UserId { get; }
		List<string> FriendsIds { get; }
		bool IsFriend (IPlayer player);
		bool IsFriend (string userId);
	}
}
