/*
 * Mediator that calls its design item view's Init once registered; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DesignItemMediator : EventMediator
	{
		public DesignItemMediator ()
		{

		}

		[Inject]
		public DesignItemView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{

		}

	}
}
