/*
 * Mediator that calls Init on its injected venue atlas loader view when it is registered, starting
 * the venue asset loads; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class SlotsVenueAtlasLoaderMediator : EventMediator {
        [Inject]
        public SlotsVenueAtlasLoaderView view { get; set; }

        public override void OnRegister() {
            view.Init ();
        }

        public override void OnRemove() {
        }

    }
}
