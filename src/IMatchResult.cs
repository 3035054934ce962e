/*
 * Finishing order held as four player lists, one per position, so a position can hold several
 * players. It also has a status, a draw check and a per-player win check.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IMatchResult {
		List<IGamePlayer> FirstPositionPlayers {get;}
		List<IGamePlayer> SecondPositionPlayers {get;}
		List<IGamePlayer> ThirdPositionPlayers {get;}
		List<IGamePlayer> FourthPositionPlayers {get;}
		string Status {get;}
		void AddFirstPosition (IGamePlayer player);
		void AddSecondPosition (IGamePlayer player); 
		void AddThirdPosition (IGamePlayer player); 
		void AddFourthPosition (IGamePlayer player); 
		bool IsDraw ();
		bool HasPlayerWon (IPlayer player);
	}
}
