/*
 * Initialises the login view on registration and forwards login-error events to it, so the view
 * can discard a stored guest whose token login failed; the single listener is added and removed in
 * matching pairs.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class LoginMediator : EventMediator
	{
		[Inject] public LoginView view { get; set; }
		
		public override void OnRegister()
		{
			view.Init();			
			dispatcher.AddListener(CoreEvents.ON_LOGIN_ERROR, OnLoginError);
		}
		
		public override void OnRemove()
		{
			dispatcher.RemoveListener(CoreEvents.ON_LOGIN_ERROR, OnLoginError);
		}
		
		private void OnLoginError(IEvent evt)
		{
			view.OnLoginError();
		}
	}
}
