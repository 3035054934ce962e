/*
 * Ties a waiting friend-list callback to one player, so an incoming list can be routed back to its
 * requester.
 */
using System;

namespace CoreNS
{
	public class RelationshipBufferRequest
	{
		private UserFriendCallback callback;

		private IPlayer player;

		public UserFriendCallback Callback
		{
			get
			{
				return callback;
			}
		}

		public RelationshipBufferRequest(IPlayer player, UserFriendCallback callback)
		{
			this.player = player;
			this.callback = callback;
		}

		/// <summary>
		/// Matching is by UserId only.
		/// </summary>
		public bool Matches(IUserFriends userFriends)
		{
			return userFriends.UserId.Equals(player.UserId);
		}
	}
}
