/*
 * Mediator that calls Init on the injected container view at registration. Init builds the atlas
 * list, places the cards and hides the panel.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace CoreNS
{
    public class MiniSlotsBonusCardContainerMediator : EventMediator
    {
        [Inject]
        public MiniSlotsBonusCardContainerView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
