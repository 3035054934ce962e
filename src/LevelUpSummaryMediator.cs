/*
 * Hides the level-up summary view through its Init when the mediator registers. Removal does
 * nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class LevelUpSummaryMediator : EventMediator
    {
        [Inject]
        public LevelUpSummaryView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
