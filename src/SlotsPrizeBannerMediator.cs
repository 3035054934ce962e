/*
 * Initializes the prize banner view on registration; removal does nothing because no listeners are
 * held.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS {
     public class SlotsPrizeBannerMediator : EventMediator {

        [Inject] public SlotsPrizeBannerView view { get; set;}

        public override void OnRegister() {
            view.Init();
        }

        public override void OnRemove() {
        }

     }
}
