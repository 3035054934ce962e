/*
 * Once Strange registers this mediator with its injected BackButtonView, it calls the view's Init
 * so the back click gets wired.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class BackButtonMediator : EventMediator
	{
			[Inject]
			public BackButtonView view { get; set; }
			
			public override void OnRegister()
			{
				view.Init();
			}
			
			public override void OnRemove()
			{
			}
	}
}
