/*
 * Binds the profile buttons view to the framework without subscribing to any events.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileButtonsMediator : EventMediator
	{
		[Inject]
		public UserProfileButtonsView view { get; set; }

		public override void OnRegister()
		{

		}
		
		public override void OnRemove()
		{

		}
	}
}
