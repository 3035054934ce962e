/*
 * Starts the avatar atlas view's bundle load when the mediator registers; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarAtlasLoaderMediator : EventMediator
	{
		[Inject]
		public AvatarAtlasLoaderView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init ();
		}
		
		public override void OnRemove ()
		{
		}
	}
}
