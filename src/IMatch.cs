/*
 * A match with its id, connection, venue, players, the A, B and C modes and a players mode. It
 * also has round-change and activation calls, and checks for connection kind and players mode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IMatch  {
		string Id {get;set;}
		IConnectionMode Connection {get;}
		IVenue Venue {get;}
		IGameMode TypeModeA {get;set;}
		IGameMode TypeModeB {get;set;}
		IGameMode TypeModeC {get;set;}
		IPlayersMode PlayersMode {get;set;}
		List<IGamePlayer> Players {get;}

		/// <summary>
		/// Typed getters for the A, B and C modes, with T limited to IGameMode.
		/// </summary>
		T GetTypeModeA<T>() where T:IGameMode;
		T GetTypeModeB<T>() where T:IGameMode;
		T GetTypeModeC<T>() where T:IGameMode;
		bool IsChangingRound();
		void ChangeRound();
		void Active();
		bool IsActive();
		bool IsOnline();
		bool IsOffline();
		bool IsReplay ();
		bool Is2PlayersMode ();
		bool Is3PlayersMode ();
		bool Is4PlayersMode ();
		bool IsCouplesMode ();
	}
}
