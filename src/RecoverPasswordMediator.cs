/*
 * Mediator for the recover-password view whose register and remove hooks are empty, so it attaches
 * no event handling.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class RecoverPasswordMediator : EventMediator
	{
		[Inject] public RecoverPasswordView view { get; set; }
		
		public override void OnRegister()
		{
		}
		
		public override void OnRemove()
		{
		}
	}
}
