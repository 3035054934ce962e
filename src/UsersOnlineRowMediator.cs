/*
 * Mediator attached to each online-user row view; registering and removing it do nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UsersOnlineRowMediator : EventMediator
	{
		[Inject]
		public UsersOnlineRowView view { get; set; }

		public override void OnRegister()
		{
		}

		public override void OnRemove()
		{
		}
	}
}
