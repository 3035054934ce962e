/*
 * Mediator for the player summary info view; registering and removing it do no work.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class PlayerSummaryInfoMediator : EventMediator {

		[Inject]
		public PlayerSummaryInfoView view { get; set; }

		public override void OnRegister() {
		}

		public override void OnRemove ()
		{ 
		}
	}
}
