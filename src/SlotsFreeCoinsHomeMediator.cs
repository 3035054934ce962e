/*
 * Initialises the free-coins home view. Each time the user status update event is dispatched, it
 * pushes SlotsManager's current UserStatus into the view. The listener is removed in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsFreeCoinsHomeMediator : EventMediator
	{
		[Inject]
		public SlotsFreeCoinsHomeView view { get; set; }

		[Inject]
		public SlotsManager SlotsManager { get; set; }

		public override void OnRegister ()
		{
			view.Init ();

			dispatcher.AddListener ("USER_STATUS_UPDATED", Render);
		}

		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("USER_STATUS_UPDATED", Render);
		}

		void Render()
		{
			view.BindUserStatus (SlotsManager.UserStatus);
		}
	}
}
