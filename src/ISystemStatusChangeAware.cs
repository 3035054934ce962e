/*
 * Receives notice when the app enters or leaves the background and when the network lag, in
 * milliseconds, is updated.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ISystemStatusChangeAware
	{
		void EnterBackground ();
		void ExitBackground ();
		void UpdateNetworkLag (int millis);
	}
}
