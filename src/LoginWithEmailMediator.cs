/*
 * Initialises its login-with-email view on registration; it subscribes to no events, so OnRemove
 * has nothing to undo.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class LoginWithEmailMediator : EventMediator
	{
		[Inject] public LoginWithEmailView view { get; set; }
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
		}
	}
}
