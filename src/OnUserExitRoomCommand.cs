/*
 * When a user leaves the room, marks that player as disconnected unless it is the local user. It
 * dispatches ON_USER_DISCONNECT_ROOM with the username in every case.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;

namespace CoreNS 
{	
	public class OnUserExitRoomCommand : RawCommand
	{
		public OnUserExitRoomCommand ()
		{
			
		}
		
		[Inject]
		public ISceneController sceneController { get; set; }
		[Inject]
		public IPlayerManager playerManager { get; set; }
		[Inject]
        public ITurnManager turnManager { get; set; }
		
		
		public override void Run ()
		{
			BaseEvent baseEvent = (BaseEvent) evt.data;	
		    User sfsUser = (User) baseEvent.Params["user"];
				
			// The local user's own exit skips only the player state change, not the dispatch.
			if (!sfsUser.IsItMe) {
				SetPlayerAsDisconected ( sfsUser.Name );
			}

            dispatcher.Dispatch(CoreEvents.ON_USER_DISCONNECT_ROOM, sfsUser.Name);
		}
		
		private void SetPlayerAsDisconected (string username)
		{
			IGamePlayer player = playerManager.GetPlayerByName (username);
			if (player == null) {
				return;
			}
			player.SetAsDisconnectedUser ();
		}
	}
}
