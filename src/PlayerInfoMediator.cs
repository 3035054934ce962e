/*
 * Mediator for the player info view; registering and removing it do no work.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class PlayerInfoMediator : EventMediator {

		[Inject]
		public PlayerInfoView view { get; set; }

		public override void OnRegister() {
		}

		public override void OnRemove ()
		{ 
		}
	}
}
