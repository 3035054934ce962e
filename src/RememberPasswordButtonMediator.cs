/*
 * Calls RememberPasswordButtonView.Init when the mediator registers, which builds its link;
 * removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class RememberPasswordButtonMediator : EventMediator
    {

        [Inject]
        public RememberPasswordButtonView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
