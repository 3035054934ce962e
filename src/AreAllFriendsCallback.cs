using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying players and whether all of them are friends of the session player.
	/// </summary>
	public delegate void AreAllFriendsCallback (List<IPlayer> players, bool areAllFriends);
}
