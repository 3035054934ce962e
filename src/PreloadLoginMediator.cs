/*
 * Mediator for the preload login view; registering and removing it do no work.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class PreloadLoginMediator : EventMediator
	{    
		[Inject]
		public PreloadLoginView view { get; set; }
			
		public override void OnRegister()
		{
		}
		
		public override void OnRemove()
		{           
		}
	}
}
