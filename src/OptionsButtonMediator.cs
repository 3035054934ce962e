/*
 * Mediator paired with OptionsButtonView; it only receives the injected view, since its register
 * and remove hooks are empty.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class OptionsButtonMediator : EventMediator
	{
			[Inject]
			public OptionsButtonView view { get; set; }
			
			public override void OnRegister()
			{
					
			}
			
			public override void OnRemove()
			{
			}
	}
}
