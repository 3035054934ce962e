/*
 * Mediator that installs the view's click-sound wrapper on registration and, on removal, clears
 * the view's saved earlier handler, swallowing any exception.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SoundButtonMediator : EventMediator
	{
			[Inject]
			public SoundButtonView view { get; set; }
			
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
