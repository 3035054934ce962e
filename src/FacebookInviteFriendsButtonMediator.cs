/*
 * Forwards every ON_BROWSER_MOUSE_DOWN event to FacebookInviteFriendsButtonView.DisableHover and
 * removes the listener in OnRemove; no view initialisation is done.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace  CoreNS
{
	public class FacebookInviteFriendsButtonMediator : EventMediator
	{		

		[Inject]
		public FacebookInviteFriendsButtonView view {get;set;}
		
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
