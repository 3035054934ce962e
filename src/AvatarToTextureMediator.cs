/*
 * Calls the render-to-texture view's Init when the mediator registers; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarToTextureMediator : EventMediator
	{
		[Inject]
		public AvatarToTextureView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
