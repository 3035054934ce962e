/*
 * Pairs a match with its result.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchFinishInfo {
		IMatchResult MatchResult {get;}
		IMatch Match {get;}
	}
}
