/*
 * Requests match info for a list of ids through a callback, and can clear its buffer.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IMatchInfoProvider  {
		void RequestMatchInfoList(List<string> matchIds,MatchInfoCallback callback);
		void ClearBuffer();
	}
}
