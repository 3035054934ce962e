using System.Collections.Generic;

namespace CoreNS
{
	/// <summary>
	/// Callback carrying the info of the matches a request returned.
	/// </summary>
	public delegate void MatchInfoCallback (List<IMatchInfo> matches);
}
