/*
 * Tracks one pending player-info request: the user ids and usernames wanted, the players received
 * so far, and the callback to run. AddPlayer keeps only players that match a wanted id or
 * username, at most one per user id. AreAllPlayersReady reports when every wanted entry has a
 * match.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class PlayerInfoBufferRequest
	{
		private List<IPlayer> players;
		private List<string> playersIds;
		private List<string> playerIds;
		private List<string> usernames;
		private PlayerInfoCallback callback;
		
		public PlayerInfoBufferRequest(List<string> playerIds, List<string> usernames, PlayerInfoCallback callback)
		{
			this.usernames = usernames;
			this.playerIds = playerIds;
			this.callback = callback;
			this.players = new List<IPlayer>();
			
			// Null lists become empty so AddPlayer and AreAllPlayersReady can iterate without null
			// checks.
			if(this.usernames == null)
			{
				this.usernames = new List<string>();
			}
			
			if(this.playerIds == null)
			{
				this.playerIds = new List<string>();
			}
		}
		
		//////////////
		// Getters
		//////////////
		public List<string> PlayerIds
		{
			get {return this.playerIds;}
		}
		
		public PlayerInfoCallback Callback
		{
			get {return this.callback;}	
		}
		
		public List<IPlayer> Players
		{
			get {return this.players;}
		}
		
		//////////////
		// Callback management
		//////////////
		
		public void AddPlayer(IPlayer player)
		{
			bool userIdRequired = this.playerIds.Exists(delegate(string userId) {
				return userId.Equals(player.UserId);
			});
			
			bool usernameRequired = this.usernames.Exists(delegate(string username) {
				return username.Equals(player.Username);
			});
			
			bool alreadyExist = this.Players.Exists(delegate(IPlayer playerNode) {
				return playerNode.UserId.Equals(player.UserId);
			});
			
			// Players matching nothing wanted, and repeats of a user id already held, are dropped.
			if((!userIdRequired && !usernameRequired) || alreadyExist ) {
				return;
			}
			
			this.players.Add(player);
		}
		
		public bool AreAllPlayersReady()
		{
			int countPlayersReady = 0;

			foreach (string userId in this.PlayerIds)
			{
				bool playerHasBeenReceived = this.Players.Exists(delegate(IPlayer playerNode) {
					return playerNode.UserId.Equals(userId);
				});
				
				if(playerHasBeenReceived) {
					countPlayersReady++;
				}
			}
			
			foreach (string username in this.usernames)
			{
				bool playerHasBeenReceived = this.Players.Exists(delegate(IPlayer playerNode) {
					return playerNode.Username.Equals(username);
				});
				
				if(playerHasBeenReceived) {
					countPlayersReady++;
				}
			}	

			// Each wanted entry counts once if matched; ids [a, b] with only a received gives 1 of
			// 2, not ready. An empty request is ready at once, since 0 equals 0.
			return (this.PlayerIds.Count + this.usernames.Count) == countPlayersReady;
		}
	}
}
