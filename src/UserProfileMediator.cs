/*
 * Mediator that initializes the profile view and forwards context events to it. Add and remove
 * friend events refresh the friends summary, and block and unblock events refresh the blocked
 * list. Player info updates are cast to IPlayer and passed on one deferred tick later. OnRemove
 * detaches the same handler delegates that OnRegister added.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileMediator : EventMediator
	{
		[Inject]
		public UserProfileView view{ get; set; }

		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener("REQUEST_REMOVE_FRIENDS", UpdateFriends);
			dispatcher.AddListener("REQUEST_UNBLOCK_PLAYER", UpdateBlocked);
			dispatcher.AddListener("REQUEST_ADD_FRIENDS", UpdateFriends);
			dispatcher.AddListener("REQUEST_BLOCK_PLAYER", UpdateBlocked);
			dispatcher.AddListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
		}

		private void UpdateFriends(IEvent evt)
		{
			view.UpdateFriends();
		}

		private void UpdateBlocked(IEvent evt)
		{
			view.UpdateBlocked();
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener("REQUEST_REMOVE_FRIENDS", UpdateFriends);
			dispatcher.RemoveListener("REQUEST_UNBLOCK_PLAYER", UpdateBlocked);
			dispatcher.RemoveListener("REQUEST_ADD_FRIENDS", UpdateFriends);
			dispatcher.RemoveListener("REQUEST_BLOCK_PLAYER", UpdateBlocked);
			dispatcher.RemoveListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
		}

		private void OnPlayerUpdate(IEvent evt)
		{			
			IPlayer player = (IPlayer)evt.data;

			MyTimer.Defer(delegate(){
				view.UpdatePlayerInfo(player);
			});
		}
	}
}
