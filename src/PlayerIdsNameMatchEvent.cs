/*
 * Event payload for a finished username search: the list of matching player ids and the search
 * string that produced them.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class PlayerIdsNameMatchEvent
	{
		private List<String> playerIds;
		private String usernameMatch;
		public PlayerIdsNameMatchEvent(List<String> playerIds, String usernameMatch) {
			this.playerIds = playerIds;
			this.usernameMatch = usernameMatch;
		}

		public List<string> PlayerIds {
			get{ return playerIds; }
		}

		public string UsernameMatch {
			get{ return usernameMatch; }
		}
	}
}
