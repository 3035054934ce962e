/*
 * Mediator that calls Init on its injected venue view when it is registered; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class SlotsVenueMediator : EventMediator {
        [Inject]
        public SlotsVenueView view { get; set; }

        public override void OnRegister() {
            view.Init ();
        }
        
        public override void OnRemove() {

        }

    }
}
