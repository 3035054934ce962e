/*
 * A read-only match record: creation and close times, modes, venue, players, offline players and
 * the players at the daily points limit. It also holds a state and a MatchResultDto, plus mode and
 * validity checks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace CoreNS
{
	public interface IMatchInfo  {
		string Id {get;}
		DateTime CreatedAt {get;}
		DateTime ClosedAt {get;}
		IGameMode TypeModeA {get;}
		IGameMode TypeModeB  {get;}
		IGameMode TypeModeC {get;}
		IPlayersMode PlayersMode {get;}
		IVenue Venue {get;}
		List<IPlayer> Players {get;}
		List<IPlayer> OfflinePlayers {get;}
		List<IPlayer> MaxDailyPointsReachedPlayers {get;}
		IMatchState State {get;}
		MatchResultDto MatchResult {get;}
		bool Is2PlayersMode();
		bool Is3PlayersMode();
		bool Is4PlayersMode();
		bool IsCouplesMode();
		bool IsInvalid ();
		bool IsCheat ();
		bool IsProcessed ();
	}
}
