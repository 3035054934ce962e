/*
 * When a user enters the room, marks the matching known player as online. It then copies that
 * user's primary and secondary designs from the room user variables onto the player.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;

namespace CoreNS
{
	public class OnUserEnterRoomCommand : RawCommand
	{
		public OnUserEnterRoomCommand ()
		{
			
		}
		
		[Inject]
		public ISceneController sceneController { get; set; } 
		[Inject]
		public IPlayerManager playerManager { get; set; }
		[Inject]
		public IDesignManager designManager { get; set; }
		
		public override void Run ()
		{
			BaseEvent baseEvent = (BaseEvent) evt.data;	
		    User sfsUser = (User) baseEvent.Params["user"];
		

			SetPlayerAsOnline ( sfsUser.Name );

			GetPlayerDesigns( sfsUser );
		}
		
		private void SetPlayerAsOnline (string username)
		{
			IGamePlayer player = playerManager.GetPlayerByName (username);
			// A user the player manager does not know is ignored here and again in
			// GetPlayerDesigns.
			if (player == null) {
				return;
			}
			player.SetAsOnlineUser ();
		}
		
		private void GetPlayerDesigns (User sfsUser)
		{
			string sfsDesignName = string.Empty;
			IDesign primaryDesign;
			
			IGamePlayer player = playerManager.GetPlayerByName (sfsUser.Name);
			if (player == null) {
				return;
			}
			
			// Reads "D" for the primary design and "SD" for the secondary one. When a variable is
			// absent, the player gets the default design of that kind instead.
			if (sfsUser.ContainsVariable("D")) {
				sfsDesignName = ((Variable)sfsUser.GetVariable("D")).GetStringValue();
				primaryDesign = designManager.FindByName(sfsDesignName);
				player.UpdateDesign(primaryDesign);
			} else {
				primaryDesign = designManager.GetDefault();
				player.UpdateDesign(primaryDesign);
			}
			
			if(sfsUser.ContainsVariable("SD")) {
				sfsDesignName = ((Variable)sfsUser.GetVariable("SD")).GetStringValue();
				primaryDesign = designManager.FindByName(sfsDesignName);
				player.UpdateSecondaryDesign(primaryDesign);
			} else {
				primaryDesign = designManager.GetSecondaryDefault();
				player.UpdateSecondaryDesign(primaryDesign);
			}
		}
	}
}
