/*
 * Connects a FacebookActionButtonView to the dispatcher. It initialises the view, forwards every
 * ON_BROWSER_MOUSE_DOWN event to the view's DisableHover, and detaches that listener on removal.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace  CoreNS
{
	public class FacebookActionButtonMediator : EventMediator
	{		

		[Inject]
		public FacebookActionButtonView view {get;set;}
		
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
