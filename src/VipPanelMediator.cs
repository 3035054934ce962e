/*
 * Initializes the VIP panel on registration and re-renders it whenever the session player is saved
 * or changed, through listeners on the mediator's dispatcher.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class VipPanelMediator : EventMediator
	{
			[Inject]
			public VipPanelView view { get; set; }

			public override void OnRegister()
			{
					view.Init();
					dispatcher.AddListener("SESSION_PLAYER_SAVED" , RefreshView);
					dispatcher.AddListener("SESSION_PLAYER_CHANGED" , RefreshView);
			}

			public override void OnRemove()
			{
					// Removing both listeners here means a removed panel gets no Render calls for
					// later session events.
					dispatcher.RemoveListener("SESSION_PLAYER_SAVED" , RefreshView);
					dispatcher.RemoveListener("SESSION_PLAYER_CHANGED" , RefreshView);
			}

			private void RefreshView(IEvent evt){
					view.Render ();
			}

	}
}
