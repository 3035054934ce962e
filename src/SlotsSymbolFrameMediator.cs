/*
 * Mediator that calls Init on its injected symbol frame view when it is registered; removal does
 * nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class SlotsSymbolFrameMediator : EventMediator {
        [Inject]
        public SlotsSymbolFrameView view { get; set; }

        public override void OnRegister() {
            view.Init ();
        }
        
        public override void OnRemove() {
        }
    }
}
