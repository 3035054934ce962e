/*
 * Calls the view's Init once when the mediator registers; nothing is listened to, so OnRemove has
 * nothing to undo.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class ChatConversationContainerMediator : EventMediator
    {
        [Inject]
        public ChatConversationContainerView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
