/*
 * Once the view is registered, has it copy its atlas reference into the shared container.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AssetContainerMediator : EventMediator
	{
		[Inject]
		public AssetContainerView view{get; set;}

		public override void OnRegister()
		{
			view.Init ();
		}
	}
}
