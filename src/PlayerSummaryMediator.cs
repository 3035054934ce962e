/*
 * Mediator for the player summary view; registering and removing it do no work.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class PlayerSummaryMediator : EventMediator {

		[Inject]
		public PlayerSummaryView view { get; set; }

		public override void OnRegister() {
		}

		public override void OnRemove ()
		{ 
		}
	}
}
