/*
 * Mediator paired with ExitButtonView; apart from receiving the view through injection, its
 * register and remove hooks do nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ExitButtonMediator : EventMediator
	{
			[Inject]
			public ExitButtonView view { get; set; }

			public override void OnRegister()
			{
					
			}

			public override void OnRemove()
			{
			}
	}
}
