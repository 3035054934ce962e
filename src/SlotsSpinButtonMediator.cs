/*
 * Initializes the spin button view on registration; removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
    public class SlotsSpinButtonMediator : EventMediator {

        [Inject] public SlotsSpinButtonView view { get; set;}

        public override void OnRegister() {
		    view.Init();

		}

        public override void OnRemove() {
        }
    }
}
