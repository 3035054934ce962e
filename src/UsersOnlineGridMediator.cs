/*
 * Mediator that initializes its injected online-users grid view when it is registered.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UsersOnlineGridMediator : EventMediator
	{
		[Inject]
		public UsersOnlineGridView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{
		}
	}
}
