/*
 * Calls the avatar snapshot view's Init when the mediator registers; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class RenderTextureFromAvatarMediator : EventMediator
	{
		[Inject]
		public RenderTextureFromAvatarView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
