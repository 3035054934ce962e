/*
 * Bridges the toggle event for the in-game chat layer to its view, and initialises the view once
 * on registration.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ChatGameLayerMediator : EventMediator
	{
		[Inject]
		public ChatGameLayerView view{ get; set;}
		
		public override void OnRegister ()
		{
			// Subscribed before Init runs; OnRemove must remove this same name and handler.
			dispatcher.AddListener("TOOGLE_CHAT_GAME_LAYER", TooggleView);

			view.Init ();
		}

		private void TooggleView(IEvent evt)
		{
			view.Toogle();
		}
		
		public override void OnRemove ()
		{
            dispatcher.RemoveListener("TOOGLE_CHAT_GAME_LAYER", TooggleView);
		}
	}
}
