/*
 * Mediator for CustomChallengeGamesModeView: on register it calls the view's Init, which makes its
 * background transparent. Removal does nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
namespace CoreNS
{
	public class CustomChallengeGamesModeMediator : EventMediator
	{
		[Inject]
		public CustomChallengeGamesModeView view {get;set;}
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{}
	}
}
