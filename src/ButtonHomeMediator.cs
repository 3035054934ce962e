/*
 * Mediator that calls Init on its injected ButtonHomeView when registered; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ButtonHomeMediator : EventMediator
	{

		[Inject]
		public ButtonHomeView view{ get; set; }

		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{

		}
	}
}
