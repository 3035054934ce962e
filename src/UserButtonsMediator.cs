/*
 * Connects the per-player action menu view to the context event bus. On registration it
 * initializes the view and subscribes to player-info updates, and on removal it unsubscribes
 * again. Each update is deferred through MyTimer before it reaches the view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class UserButtonsMediator : EventMediator
	{

		[Inject]
		public UserButtonsView view { get; set; }

		public override void OnRegister()
		{
			view.Init();

			dispatcher.AddListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
		}
		
		public override void OnRemove()
		{
			dispatcher.RemoveListener("PLAYER_INFO_UPDATED", OnPlayerUpdate);
		}

		private void OnPlayerUpdate(IEvent evt)
		{
			IPlayer player = (IPlayer) evt.data;
			MyTimer.Defer(() => {
				view.UpdatePlayerInfo(player);
			});
		}
	}
}
