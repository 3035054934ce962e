/*
 * Mediator that only initialises the home view on registration.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsHomeMediator : EventMediator
	{
		[Inject]
		public SlotsHomeView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
