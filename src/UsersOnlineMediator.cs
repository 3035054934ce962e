/*
 * Mediator that calls UsersOnlineView.Init on registration, which records the layout state and
 * starts loading the online player list.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
		public class UsersOnlineMediator : EventMediator
		{
				[Inject]
				public UsersOnlineView view { get; set; }
		
				public override void OnRegister ()
				{
						view.Init();
				}

				public override void OnRemove ()
				{
				}
		}
}
