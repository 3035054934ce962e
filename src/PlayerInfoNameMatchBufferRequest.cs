/*
 * Holds a pending username-match search: the match text, the callback to run, and a list of player
 * ids.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class PlayerInfoNameMatchBufferRequest
	{
		private List<string> playerIds;
		private string usernameMatch;
		private PlayerInfoCallback callback;
		
		public PlayerInfoNameMatchBufferRequest(string usernameMatch, PlayerInfoCallback callback)
		{
			this.usernameMatch = usernameMatch;
			this.callback = callback;
			this.playerIds = new List<string>();
		}
		
		//////////////
		// Getters
		//////////////
		public List<string> PlayerIds
		{
			get {return this.playerIds;}
		}
		
		public string UsernameMatch
		{
			get {return this.usernameMatch;}	
		}
		
		public PlayerInfoCallback Callback
		{
			get {return this.callback;}	
		}
		
		/// <summary>
		/// Replaces the held list with the given instance instead of appending to it.
		/// </summary>
		public void AddPlayerIds(List<string> playerIds) {
			this.playerIds = playerIds;
		}
	}
}
