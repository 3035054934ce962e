/*
 * Mediator paired with LinkButtonView; receiving the injected view is its only effect, since both
 * hooks are empty.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LinkButtonMediator : EventMediator
	{
			[Inject]
			public LinkButtonView view { get; set; }

			public override void OnRegister()
			{
					
			}

			public override void OnRemove()
			{
			}
	}
}
