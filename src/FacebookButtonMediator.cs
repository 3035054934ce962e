/*
 * Wires FacebookButtonView to the dispatcher. After Init, each ON_BROWSER_MOUSE_DOWN event calls
 * the view's DisableHover until the mediator is removed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace  CoreNS
{
	public class FacebookButtonMediator : EventMediator
	{		

		[Inject]
		public FacebookButtonView view {get;set;}		
		
		public override void OnRegister ()
		{			
			view.Init();

			dispatcher.AddListener("ON_BROWSER_MOUSE_DOWN", DisableHover);
		}

		public override void OnRemove(){
			
			dispatcher.RemoveListener("ON_BROWSER_MOUSE_DOWN", DisableHover);
		}

		private void DisableHover(IEvent evt){
			view.DisableHover();
		}
		
	}
}
