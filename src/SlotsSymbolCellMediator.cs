/*
 * Initializes the symbol cell view on registration; removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
     public class SlotsSymbolCellMediator : EventMediator {

        [Inject] public SlotsSymbolCellView view { get; set;}

        public override void OnRegister() {
            view.Init();
        }

        public override void OnRemove() {
        }

     }
}
