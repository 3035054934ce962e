/*
 * A user's list of blocked player ids, with a per-player check.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IBlockedPlayers  {
		string UserId {get;}
		List<string> BlockedIds {get;}
		bool IsBlocked(IPlayer player);

	}
}
