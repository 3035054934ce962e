/*
 * Mediator for CustomChallengePlayerView: on register it calls the view's Init. OnRemove does
 * nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;

namespace CoreNS
{
	public class CustomChallengePlayerMediator : EventMediator
	{
		[Inject]
		public CustomChallengePlayerView view {get;set;}
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
		}
	}
}
