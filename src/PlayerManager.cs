/*
 * Keeps the ordered list of players taking part in the current game. Players are looked up by
 * position or by username, with generic overloads that cast the result to a concrete player type.
 * ResetPlayers empties the list between games.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class PlayerManager : IPlayerManager
	{
		private List<IGamePlayer> _players;

		public List<IGamePlayer> Players{
			get{ return _players; }
		}

		public PlayerManager ()
		{
			_players = new List<IGamePlayer> ();
		}

		/// <summary>
		/// An index that is negative or past the end returns null instead of throwing.
		/// </summary>
		public IGamePlayer GetPlayer (int index)
		{
			if (_players.Count <= index || index < 0) {
				return null;
			}

			return _players [index];
		}

		public T GetPlayer<T> (int index) where T : IGamePlayer
		{
			IGamePlayer player = GetPlayer (index);
			return (T)player;
		}

		/// <summary>
		/// Returns the first player with the username, so with duplicate names later ones are never
		/// found; returns null when no player matches.
		/// </summary>
		public IGamePlayer GetPlayerByName (string username)
		{
			IGamePlayer player = null;
			foreach (IGamePlayer p in _players) {
				if (p.Username == username) {
					player = p;
					break;
				}
			}

			return player;
		}

		public T GetPlayerByName<T> (string username) where T : IGamePlayer
		{
			IGamePlayer player = null;
			foreach (IGamePlayer p in _players) {
				if (p.Username == username) {
					player = p;
					break;
				}
			}

			return (T)player;
		}

		public void AddPlayer (IGamePlayer player)
		{
			_players.Add (player);
		}

		public void ResetPlayers ()
		{
			_players.Clear ();
		}

		public int CountPlayers ()
		{
			return _players.Count;
		}
	}
}
