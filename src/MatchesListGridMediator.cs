/*
 * Calls MatchesListGridView.Init when the mediator registers; removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class MatchesListGridMediator : EventMediator
    {
        [Inject]
        public MatchesListGridView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
