/*
 * Binds the medal row view to the framework; no events are subscribed or handled.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileMedalRowMediator : EventMediator
	{
		[Inject]
		public UserProfileMedalRowView view { get; set; }

		public override void OnRegister()
		{
		}
		
		public override void OnRemove()
		{

		}
	}
}
