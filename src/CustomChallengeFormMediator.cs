/*
 * Mediator for CustomChallengeFormView: on register it initialises the view, and on removal it
 * detaches the form's change listener, swallowing any exception.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
namespace CoreNS
{
	public class CustomChallengeFormMediator : EventMediator
	{
		[Inject]
		public CustomChallengeFormView view {get;set;}
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
			try
			{
				view.RemoveListeners();
			}catch{}
		}
	}
}
