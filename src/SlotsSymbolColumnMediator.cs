/*
 * Mediator that calls Init on its injected symbol column view as soon as Strange registers it;
 * removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsSymbolColumnMediator : EventMediator {
		[Inject]
		public SlotsSymbolColumnView view { get; set; }

		public override void OnRegister() {
			view.Init ();
		}
		
		public override void OnRemove() {

		}

	}
}
