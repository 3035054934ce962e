/*
 * Relays blur events from the shared dispatcher to BlurManagerView. BLUR_ON and BLUR_OFF pass
 * their event data along as a completion callback, and PRE_EXIT_SCENE forces blur off.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class BlurManagerMediator : EventMediator
	{
		[Inject]
		public BlurManagerView view { get; set; }
		
		public override void OnRegister() {
			this.dispatcher.AddListener("BLUR_ON", BlurOn);
			this.dispatcher.AddListener("BLUR_OFF", BlurOff);
			this.dispatcher.AddListener("PRE_EXIT_SCENE", OnPreExitScene);
		}
		
		public override void OnRemove() {
			this.dispatcher.RemoveListener("BLUR_ON", BlurOn);
			this.dispatcher.RemoveListener("BLUR_OFF", BlurOff);
			this.dispatcher.RemoveListener("PRE_EXIT_SCENE", OnPreExitScene);
		}
		
		void BlurOn(IEvent evt) {
			// The event data must be a VoidCallback or null, or this cast throws an
			// InvalidCastException.
			VoidCallback function = (VoidCallback) evt.data;
			view.BlurOn(function);
		}
		
		void BlurOff(IEvent evt) {
			VoidCallback function = (VoidCallback) evt.data;
			view.BlurOff(function);
		}
		
		void OnPreExitScene(IEvent evt)
		{
			// Passes null, so no completion callback runs when the scene exits.
			view.BlurOff(null);
		}
	}
}
