using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace  CoreNS
{
	/// <summary>
	/// Pauses the generic button's hover on each browser mouse-down.
	/// </summary>
	public class GenericFacebookButtonMediator : EventMediator
	{		

		[Inject]
		public GenericFacebookButtonView view {get;set;}
		
		public override void OnRegister ()
		{			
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
