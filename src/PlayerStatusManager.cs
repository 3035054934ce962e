/*
 * Moves the session player between idle, online match, offline match and spectator statuses, and
 * reports each change to the server through sfsMediator. Every update is skipped when the player
 * is a guest, is not online, or already has the target status. The local status is set first, and
 * the request then sends whatever status the player holds.
 */
namespace CoreNS
{
	public class PlayerStatusManager : IPlayerStatusManager
	{
		[Inject]
		public ISession session { set; get; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { set; get; }

		public PlayerStatusManager() {
		}

		public void UpdateIdleStatus ()
		{
			if (!IsPlayerValid () || Player.PlayerStatus().IsIdle()) {
				return;
			}

			Player.UpdatePlayerStatus (new PlayerStatus ("id"));
			SendPlayerStatusToServer ();
		}

		public void UpdateOnlineMatchStatus()
		{
			if(!IsPlayerValid () || Player.PlayerStatus().IsOnOnlineMatch()) {
				return;
			}

			Player.UpdatePlayerStatus(new PlayerStatus("om"));
			SendPlayerStatusToServer();
		}

		public void UpdateOfflineMatchStatus()
		{
			if(!IsPlayerValid () || Player.PlayerStatus().IsOnOfflineMatch()) {
				return;
			}

			Player.UpdatePlayerStatus(new PlayerStatus("fm"));
			SendPlayerStatusToServer();
		}

		public void UpdateSpectatorStatus()
		{
			if(!IsPlayerValid () || Player.PlayerStatus().IsOnSpectator()) {
				return;
			}

			Player.UpdatePlayerStatus(new PlayerStatus("sp"));
			SendPlayerStatusToServer();
		}

		private ISessionPlayer Player {
			get{ return session.Player; }
		}

		/// <summary>
		/// Guests and players who are not online never have their status changed or sent.
		/// </summary>
		private bool IsPlayerValid (){
			return !Player.IamGuest () && Player.IsOnline ();
		}

		/// <summary>
		/// Reads the status back from the session player, so it must run after UpdatePlayerStatus.
		/// </summary>
		private void SendPlayerStatusToServer(){
			sfsMediator.RequestUpdatePlayerStatus (new UpdatePlayerStatusRequest (Player.PlayerStatus().Status));
		}

	}
} 
