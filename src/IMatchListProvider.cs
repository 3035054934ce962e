/*
 * Returns lists of match ids through a StringListCallback: last matches, matches of given players,
 * and running matches. Each Request overload for these three has an Add overload with the same
 * arguments, taking the id list in place of the callback.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IMatchListProvider  {
		void RequestLastMatches(StringListCallback callback);
		void RequestLastMatches(StringListCallback callback,string lastMatchId);
		void RequestUserMatches(StringListCallback callback,List<string> playerIds);
		void RequestUserMatches(StringListCallback callback,List<string> playerIds,string lastMatchId);
		void RequestRunningMatches(StringListCallback callback);
		void AddLastMatches (List<string> matchesIds);
		void AddLastMatches (List<string> matchesIds,string lastMatchId);
		void AddUserMatches (List<string> matchesIds,List<string> playerIds);
		void AddUserMatches (List<string> matchesIds,List<string> playerIds,string lastMatchId);
		void AddRunningMatches (List<string> matchesIds);
		void ClearBuffer();
		/// <summary>
		/// Returns a count through an IntegerCallback instead of a list of ids.
		/// </summary>
		void RequestCountRunningMatches (IntegerCallback callback);
	}
}
