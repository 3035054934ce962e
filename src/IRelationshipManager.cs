/*
 * Applies batch relationship changes to the session player: adds or removes friends, and blocks or
 * unblocks players, each from a list.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IRelationshipManager
	{
		void AddFriendsToSessionPlayer (List<IPlayer> players);	
		void RemoveFriendsToSessionPlayer (List<IPlayer> players);
		void BlockPlayersToSessionPlayer (List<IPlayer> players);
		void UnblockPlayersToSessionPlayer (List<IPlayer> players);
	}
}
