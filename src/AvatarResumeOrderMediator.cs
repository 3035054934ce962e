/*
 * Pairs the order summary view with a StrangeIoC mediator that subscribes to nothing;
 * AvatarShopView calls the view's Render directly.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class AvatarResumeOrderMediator : EventMediator
	{
		[Inject]
		public AvatarResumeOrderView view { get; set; }
		
		public override void OnRegister ()
		{
		}
		
		public override void OnRemove ()
		{
		}
	}
}
