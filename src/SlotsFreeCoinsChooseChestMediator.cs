/*
 * Mediator that only initialises the chest-picking view on registration. It subscribes to nothing,
 * so OnRemove has nothing to undo.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsFreeCoinsChooseChestMediator : EventMediator
	{
		[Inject]
		public SlotsFreeCoinsChooseChestView view { get; set; }

		public override void OnRegister ()
		{
			view.Init ();
		}

		public override void OnRemove ()
		{
		}
	}
}
