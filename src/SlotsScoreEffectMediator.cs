/*
 * Initializes the score effect view on registration; removal does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
     public class SlotsScoreEffectMediator : EventMediator {

        [Inject] public SlotsScoreEffectView view { get; set;}

        public override void OnRegister() {
            view.Init();
        }

        public override void OnRemove() {
        }

     }
}
