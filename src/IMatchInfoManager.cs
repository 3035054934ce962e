/*
 * Requests match info by ids, takes MatchDto lists, and registers StrangeIoC EventCallback
 * listeners.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS{
	public interface IMatchInfoManager {
		void RequestMatchesInfo (List<string> matchesIds);
		void AddMatchesDtos (List<MatchDto> matchesDtos);
		void AddListener (EventCallback callback);
	}
}
