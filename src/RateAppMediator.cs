/*
 * Connects RateAppView to the dispatcher. Registering initialises the view, and both the Android
 * and iOS rate events then show it. Removal unhooks both listeners and swallows any exception the
 * dispatcher throws.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class RateAppMediator : EventMediator {

		[Inject]
		public RateAppView view { get; set;}
		
		public override void OnRegister () {
			this.view.Init ();
			this.dispatcher.AddListener("OPEN_RATE_ANDROID", OpenMobileRate);
			this.dispatcher.AddListener("OPEN_RATE_IOS", OpenMobileRate);
		}
		
		public override void OnRemove () {
			try{
				this.dispatcher.RemoveListener("OPEN_RATE_ANDROID", OpenMobileRate);
				this.dispatcher.RemoveListener("OPEN_RATE_IOS", OpenMobileRate);
			}catch{}
		}
		
		public void OpenMobileRate() {
			this.view.Show();
		}
	}
}
