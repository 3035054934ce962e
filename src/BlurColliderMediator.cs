/*
 * Mediator that initialises its BlurColliderView on registration and hides it whenever
 * HIDE_BLUR_COLLIDER is dispatched, removing that listener on removal so a destroyed view is not
 * called.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class BlurColliderMediator : EventMediator
	{

		[Inject]
		public BlurColliderView view { set; get; }

		public BlurColliderMediator ()
		{
		}


		public override void OnRegister ()
		{
			view.Init ();
			dispatcher.AddListener ("HIDE_BLUR_COLLIDER", Hide);
		}

		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("HIDE_BLUR_COLLIDER", Hide);
		}

		private void Hide (IEvent evt)
		{
			view.Hide ();
		}
	}
}
