/*
 * Holds one user's friend ids and answers membership checks, either by player or by raw id.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class UserFriends : IUserFriends
	{
		private List<string> friendsIds;

		private string userId;

		/// <summary>
		/// Returns the live list, so callers can edit it directly, as RelationshipManager does.
		/// </summary>
		public List<string> FriendsIds
		{
			get
			{
				return friendsIds;
			}
		}

		public string UserId
		{
			get
			{
				return userId;
			}
		}

		public UserFriends(List<string> friendsIds, string userId)
		{
			this.friendsIds = friendsIds;
			this.userId = userId;
		}

		public bool IsFriend(IPlayer player)
		{
			return friendsIds.Contains(player.UserId);
		}

		public bool IsFriend(string userId)
		{
			return friendsIds.Contains(userId);
		}
	}
}
