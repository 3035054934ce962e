/*
 * Manages an ordered list of game players. It fetches a player by index or username, and its
 * generic overloads return the player as any IGamePlayer subtype T. It can also add players, reset
 * the list and count entries.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPlayerManager
	{
		List<IGamePlayer> Players{ get; }
		IGamePlayer GetPlayer (int index);
		T GetPlayer<T> (int index) where T : IGamePlayer;
		IGamePlayer GetPlayerByName (string username);
		T GetPlayerByName<T> (string username) where T : IGamePlayer;
		void AddPlayer (IGamePlayer player);
		void ResetPlayers ();
		int CountPlayers ();
	}
}
