/*
 * Runs the offline-positions view's Init when the mediator registers, which applies its offline
 * layout. Removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class PositionsInMatchOfflineMediator : EventMediator
    {
        [Inject]
        public PositionsInMatchOfflineView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
