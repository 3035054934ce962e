/*
 * Calls Init on its collectible card view once the mediator is registered.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CollectibleMediator : EventMediator
	{
		[Inject]
		public CollectibleView view{get; set;}

		public override void OnRegister()
		{
			view.Init ();
		}

		public override void OnRemove()
		{}
	}
}
