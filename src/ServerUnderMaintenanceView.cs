/*
 * Maintenance screen that turns on blur, then after 200 milliseconds brings itself on screen and
 * fades in; Hide moves it away and turns blur off.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS {
	public class ServerUnderMaintenanceView : View {
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }
		public ServerUnderMaintenanceView(){
			
		}

		public void Show(){
			// Alpha is set to zero at once so the later fade starts from invisible.
			MySprite.TweenAlphaAni (gameObject, 0, 0.0f);
			contextDispatcher.Dispatch("BLUR_ON");
			// After 200 ms the view is activated, moved to y 0 and faded to full alpha over 0.2
			// seconds.
			MyTimer.setTimeout( delegate(){

				MySprite.Activate(this);
				MySprite.setY(gameObject, 0);
				
				MySprite.TweenAlphaAni (gameObject, 1, 0.2f);
			}, 200, false);
		}

		public void Hide(){
			MySprite.Deactivate (this);
			// Parked 20000 units below, then BLUR_OFF is sent.
			MySprite.setY(gameObject, -20000);
			contextDispatcher.Dispatch("BLUR_OFF");
		}
	}
}
