using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying the players whose info a request returned.
	/// </summary>
	public delegate void PlayerInfoCallback (List<IPlayer> players);
}
