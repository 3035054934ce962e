/*
 * Forwards every ON_BROWSER_MOUSE_DOWN event to
 * FacebookGetInvitableFriendsButtonView.DisableHover. Registration logs a trace and does not call
 * any view initialisation.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace  CoreNS
{
	public class FacebookInvitableFriendsButtonMediator : EventMediator
	{		

		[Inject]
		public FacebookGetInvitableFriendsButtonView view {get;set;}
		
		public override void OnRegister ()
		{			
			Log.Trace("FacebookInvitableFriendsButtonMediator Yeeeeee");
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
