/*
 * Requests a player's friend ids, checks whether every listed player is a friend, and clears
 * buffered state, with results delivered through callbacks.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IRelationshipProvider
	{
		void RequestPlayerFriendIds(IPlayer player, UserFriendCallback callback);
		void AreAllPlayerFriends(List<IPlayer> players, AreAllFriendsCallback callback);
		void ClearBuffer();
	}
}
