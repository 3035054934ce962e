/*
 * Connects HomeView to the context dispatcher. Registering initialises the view and adds listeners
 * for player saved and player changed events, and each event refreshes the view one deferred tick
 * later. Removal drops both listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class HomeMediator : EventMediator {
		[Inject]
		public HomeView view { get; set;}

		public override void OnRegister () {
			this.view.Init ();
			this.dispatcher.AddListener("SESSION_PLAYER_SAVED", RefreshView);
			this.dispatcher.AddListener("SESSION_PLAYER_CHANGED", RefreshView);
		}

		public override void OnRemove () {
			this.dispatcher.RemoveListener("SESSION_PLAYER_SAVED", RefreshView);
			this.dispatcher.RemoveListener("SESSION_PLAYER_CHANGED", RefreshView);
		}

		private void RefreshView(IEvent evt) {
			MyTimer.Defer (delegate () {
				this.view.Refresh ();
			});
		}
	}
}
