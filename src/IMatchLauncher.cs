/*
 * Launches offline or online matches; online ones can also be launched resynchronized.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchLauncher {
		void Launch (OfflineMatch match);
		void Launch(OnlineMatch match);
		void LaunchResyncronized (OnlineMatch match);
	}
}
