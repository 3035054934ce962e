/*
 * Wraps a status string and checks it for online, offline, idle, online match, offline match and
 * spectator states.
 */
using strange.extensions.injector.api;

namespace CoreNS
{
	public interface IPlayerStatus
	{
		string Status { get; }
		bool IsOnline ();
		bool IsOffline ();
		bool IsIdle ();
		bool IsOnOnlineMatch ();
		bool IsOnOfflineMatch ();
		bool IsOnSpectator ();
	}
}
