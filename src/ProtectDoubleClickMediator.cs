/*
 * Mediator that wraps the view's click handler on registration and, on removal, drops the view's
 * reference to the earlier handler, ignoring any exception.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ProtectDoubleClickMediator : EventMediator
	{
			[Inject]
			public ProtectDoubleClickView view { get; set; }
			
			public override void OnRegister()
			{
					view.Init();
			}
			
			public override void OnRemove()
			{
					try{
							view.ClearEvents();
					}catch{
					}
			}
	}
}
