/*
 * Get returns an int request id, which is the id ClearRequest takes.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IHttpGateaway {
		int Get (string url,StringCallback callback);
		void ClearRequest(int requestId);
	}
}
