/*
 * Mediator that calls its game icon view's Init once registered; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DesignGameIconMediator : EventMediator
	{
		public DesignGameIconMediator ()
		{

		}

		[Inject]
		public DesignGameIconView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{

		}

	}
}
