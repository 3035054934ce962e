/*
 * Mediator that, once the framework registers it, initialises its injected BadSignalView; it
 * listens for no events and does nothing on removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using CoreNS;
namespace CoreNS
{
	public class BadSignalMediator : EventMediator
	{
		[Inject]
		public BadSignalView view {
			set;
			get;
		}

		public BadSignalMediator ()
		{
		}

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
