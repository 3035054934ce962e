/*
 * Mediator whose register and remove hooks do nothing, for a view needing no event wiring.
 */
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class NullMediator : EventMediator {
        public override void OnRegister()
        {
        }
        public override void OnRemove()
        {
        }
    }
}
