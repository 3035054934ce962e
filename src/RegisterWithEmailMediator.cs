/*
 * Initialises the email register view and forwards each register-result event to it as a
 * RegisterResponse; the view then logs in or shows the register error. The listener is removed in
 * OnRemove.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class RegisterWithEmailMediator : EventMediator
	{
		[Inject]
		public RegisterWithEmailView view { get; set; }
		
		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener(CoreEvents.REGISTER_RESULT, OnRegisterResult);
		}
		
		public override void OnRemove()
		{
			dispatcher.RemoveListener(CoreEvents.REGISTER_RESULT, OnRegisterResult);
		}
		
		private void OnRegisterResult(IEvent evt)
		{
			RegisterResponse response = (RegisterResponse)evt.data;
			view.ProcessRegisterResult(response);
		}
	}
}
