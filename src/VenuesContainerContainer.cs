/*
 * Mediator that calls Init on its VenuesContainerView when registered and does nothing on removal.
 */
using UnityEngine;

using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class VenuesContainerContainer : EventMediator
	{
		//---------------------[  Dependencies  ]---------------------
		[Inject]
		public VenuesContainerView view {get; set;}

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
