/*
 * Binds the friends list view to the framework and runs its Init once on registration.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileFriendsMediator : EventMediator
	{
		[Inject]
		public UserProfileFriendsView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{

		}
	}
}
