/*
 * Calls MatchesListRowView.Init when the mediator registers, so the row records its avatar
 * positions; removal does nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MatchesListRowMediator : EventMediator
    {
        [Inject]
        public MatchesListRowView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
