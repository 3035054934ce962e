/*
 * A challenge with its type, id, players, venue and match configuration. It also has flags for
 * player replacement, custom challenges and rematches.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChallenge  {
		string Type {get;}
		string Id {get;}
		bool AllowReplacePlayers {get;}
		List<IPlayer> Players {get;}
		IVenue Venue {get;}
		MatchConfiguration MatchConfiguration {get;}
		bool IsCustomChallenge {get;}
		bool IsRematchChallenge {get;}

	}
}
