/*
 * Mediator paired with the offset view; it subscribes to no events and does nothing on register or
 * removal.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class AvatarOffsetMediator : EventMediator
    {

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }
    }
}
