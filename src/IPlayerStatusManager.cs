/*
 * Moves the player's status to idle, online match, offline match or spectator.
 */
namespace CoreNS
{
	public interface IPlayerStatusManager
	{
		void UpdateIdleStatus ();
		void UpdateOnlineMatchStatus ();
		void UpdateOfflineMatchStatus ();
		void UpdateSpectatorStatus ();
	}
}
