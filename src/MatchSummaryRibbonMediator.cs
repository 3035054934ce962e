/*
 * Injects the ribbon view but does nothing on register or removal, so it neither initialises the
 * view nor listens for events.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class MatchSummaryRibbonMediator : EventMediator
    {
        [Inject]
        public MatchSummaryRibbonView view { get; set; }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }
    }
}
