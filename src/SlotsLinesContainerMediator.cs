/*
 * Initializes the lines container view on registration; removal does nothing because no listeners
 * are held.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
    public class SlotsLinesContainerMediator : EventMediator {

        [Inject] public SlotsLinesContainerView view { get; set;}

        public override void OnRegister() {
            view.Init();
        }

        public override void OnRemove() {
        }
    }
}
