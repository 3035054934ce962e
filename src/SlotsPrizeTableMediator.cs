/*
 * Initializes the prize table view on registration; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS {

    public class SlotsPrizeTableMediator : EventMediator {

        [Inject] public SlotsPrizeTableView view { get; set;}

        public override void OnRegister() {
            view.Init();
        }

        public override void OnRemove() {
        }
    }
}
