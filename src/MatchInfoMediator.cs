/*
 * Connects MatchInfoView to the Strange mediation system: registering the mediator calls the
 * view's Init, and removing it does nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MatchInfoMediator : EventMediator
    {

        [Inject]
        public MatchInfoView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
