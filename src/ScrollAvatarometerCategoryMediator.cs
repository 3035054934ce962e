/*
 * Initialises the category view only when ON_AVATAR_READY is dispatched, not when the mediator
 * registers. The listener is removed on teardown, and any exception from the removal is ignored.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class ScrollAvatarometerCategoryMediator : EventMediator
	{
		[Inject]
		public ScrollAvatarometerCategoryView view { get; set; }
		
		public override void OnRegister ()
		{
			dispatcher.AddListener("ON_AVATAR_READY", AvatarReady);
		}
		
		public override void OnRemove ()
		{	
			try {
				dispatcher.RemoveListener("ON_AVATAR_READY", AvatarReady);
			} catch (Exception) {
			}
		}
		
		private void AvatarReady ()
		{
			view.Init();
		}
	}
}
