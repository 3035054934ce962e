/*
 * Forwards every ON_BROWSER_MOUSE_DOWN event to
 * FacebookNewGetInvitableFriendsButtonView.DisableHover and removes the listener in OnRemove; no
 * view initialisation is done.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace  CoreNS
{
	public class FacebookNewGetInvitableFriendsButtonMediator : EventMediator
	{		

		[Inject]
		public FacebookNewGetInvitableFriendsButtonView view {get;set;}
		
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
