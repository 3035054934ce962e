/*
 * Button view whose ToogleGameOptions handler broadcasts TOOGLE_CHAT_GAME_LAYER on the injected
 * context-wide dispatcher and leaves the reaction to whatever listens.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ChatGameButtonView : View {

		public ChatGameButtonView ()
		{
		}

		[Inject (ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher { get; set; }

		public void ToogleGameOptions ()
		{
			this.dispatcher.Dispatch ("TOOGLE_CHAT_GAME_LAYER");
		}
	}
}
