/*
 * Mediator that calls HomeButtonView.Init on registration; it adds no listeners, and its removal
 * hook does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class HomeButtonMediator : EventMediator
	{
			[Inject]
			public HomeButtonView view { get; set; }
			
			public override void OnRegister()
			{
					view.Init();
			}
			
			public override void OnRemove()
			{
			}
	}
}
