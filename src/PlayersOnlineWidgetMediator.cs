/*
 * Mediator that only calls Init on PlayersOnlineWidgetView when registered. The view clears its
 * own timer when destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class PlayersOnlineWidgetMediator : EventMediator {
		[Inject]
		public PlayersOnlineWidgetView view { get; set;}

		public override void OnRegister () {
			view.Init ();
		}

		public override void OnRemove () {
		}
	}
}
