/*
 * Collects the friend lists of a fixed group of players and, once one list per player has arrived,
 * reports whether each player is friends with every other. The class that owns the buffer feeds
 * incoming lists through AddUserFriends, polls Matches, and then calls Invoke.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class AreAllFriendsBufferRequest
	{
		private AreAllFriendsCallback callback;

		private List<IPlayer> players;

		private List<IUserFriends> usersFriends;

		public AreAllFriendsBufferRequest(List<IPlayer> players, AreAllFriendsCallback callback)
		{
			this.callback = callback;
			this.players = players;
			usersFriends = new List<IUserFriends>();
		}

		/// <summary>
		/// Lists for users outside the group are ignored, so only lists belonging to the requested
		/// players count toward Matches.
		/// </summary>
		public void AddUserFriends(IUserFriends userFriends)
		{
			if (players.Exists(delegate(IPlayer player)
			{
				return player.UserId.Equals(userFriends.UserId);
			}))
			{
				usersFriends.Add(userFriends);
			}
		}

		/// <summary>
		/// Ready when the number of stored lists equals the number of players.
		/// </summary>
		public bool Matches()
		{
			if (players.Count != usersFriends.Count)
			{
				return false;
			}
			return true;
		}

		public void Invoke()
		{
			callback(players, AreAllFriends());
		}

		/// <summary>
		/// Each stored list is checked against every player except its own owner. For players A and
		/// B, where A's list holds B but B's list lacks A, this returns false.
		/// </summary>
		private bool AreAllFriends()
		{
			foreach (IUserFriends usersFriend in usersFriends)
			{
				foreach (IPlayer player in players)
				{
					if (!usersFriend.UserId.Equals(player.UserId) && !usersFriend.IsFriend(player))
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
