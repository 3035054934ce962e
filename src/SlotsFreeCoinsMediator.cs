/*
 * Mediator that only calls Init on SlotsFreeCoinsView when registered.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class SlotsFreeCoinsMediator : EventMediator {
		
		[Inject]
		public SlotsFreeCoinsView view { get; set;}
		
		public override void OnRegister () {
			this.view.Init ();
		}
		
		public override void OnRemove () {
		}
	}
}
