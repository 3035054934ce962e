/*
 * Handles the result of binding an email and password to a guest account. On registration it
 * initialises the view and listens for BIND_EMAIL_AND_PASSWORD_RESULT. A response without errors
 * hides the view, which navigates back; otherwise the view shows the matching error label.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using uPromise;
using CoreNS;


namespace  CoreNS
{
	public class GuestLiveConfirmAccountMediator : EventMediator
	{		
		[Inject]
		public GuestLiveConfirmAccountView view {get;set;}
		
		public override void OnRegister ()
		{			
			view.Init();			
			dispatcher.AddListener("BIND_EMAIL_AND_PASSWORD_RESULT", OnBindEmailAndPasswordResult);
		}
		
		public override void OnRemove(){			
			dispatcher.RemoveListener("BIND_EMAIL_AND_PASSWORD_RESULT", OnBindEmailAndPasswordResult);
		}		

		private void OnBindEmailAndPasswordResult(IEvent evt){
			
			// Expects evt.data to be a BindEmailAndPasswordResponse.
			BindEmailAndPasswordResponse result = evt.data as BindEmailAndPasswordResponse;
			
			// Success means HasErrors is false on the response.
			bool success = !result.HasErrors();
			
			if (success) {		
				view.Hide();								
			}else{
				view.RenderErrors(result);			
			}		
		}
		
	}
}
