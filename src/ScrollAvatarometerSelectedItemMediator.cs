/*
 * Mediator for the selected-item scroll list. On registration it calls the view's Init to capture
 * the avatar configuration and hide the template.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class ScrollAvatarometerSelectedItemMediator : EventMediator
	{
		[Inject]
		public ScrollAvatarometerSelectedItemView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init();
		}
		
		public override void OnRemove ()
		{	
		}
	}
}
