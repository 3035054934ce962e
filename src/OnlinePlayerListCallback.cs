using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying the list of online players.
	/// </summary>
	public delegate void OnlinePlayerListCallback (List<IPlayerOnlineListData> players);
}
