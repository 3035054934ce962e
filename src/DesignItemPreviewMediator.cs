/*
 * Mediator that calls its design preview view's Init once registered; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DesignItemPreviewMediator : EventMediator
	{
		public DesignItemPreviewMediator ()
		{

		}

		[Inject]
		public DesignItemPreviewView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{

		}

	}
}
