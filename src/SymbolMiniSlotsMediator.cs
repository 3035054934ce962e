/*
 * Mediator that receives the SymbolMiniSlots view by injection; both its register and remove hooks
 * are empty.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class SymbolMiniSlotsMediator : EventMediator
    {
        [Inject]
        public SymbolMiniSlots view { get; set; }

        public SymbolMiniSlotsMediator()
        {
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }
    }
}
