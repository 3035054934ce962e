/*
 * Mediator that initializes its injected medals view as soon as it is registered.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileMedalsMediator : EventMediator
	{
		[Inject]
		public UserProfileMedalsView view { get; set; }

		public override void OnRegister()
		{
			view.Init ();
		}

		public override void OnRemove()
		{
		}
	}
}
