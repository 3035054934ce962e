/*
 * Binds the profile data view to the framework; no events are handled.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileDataMediator : EventMediator
	{
		[Inject]
		public UserProfileDataView view { get; set; }

		public override void OnRegister()
		{

		}
		
		public override void OnRemove()
		{

		}
	}
}
