/*
 * Holds one user's list of blocked user ids and answers whether a given player is on it.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class BlockedPlayers : IBlockedPlayers
	{
		private List<string> blockedIds;

		private string userId;

		public string UserId
		{
			get
			{
				return userId;
			}
		}

		public List<string> BlockedIds
		{
			get
			{
				return blockedIds;
			}
		}

		public BlockedPlayers(List<string> blockedIds, string userId)
		{
			this.blockedIds = blockedIds;
			this.userId = userId;
		}

		/// <summary>
		/// A null list is treated as nobody blocked; otherwise the check compares the player's
		/// UserId.
		/// </summary>
		public bool IsBlocked(IPlayer player)
		{
			if (blockedIds == null)
			{
				return false;
			}
			return BlockedIds.Contains(player.UserId);
		}
	}
}
