/*
 * Mediator that calls Init on its injected BecomeVipView when registered, which keeps the panel
 * hidden until Show is called.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class BecomeVipMediator : EventMediator
    {
        [Inject]
        public BecomeVipView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
            
        }
    }
}
