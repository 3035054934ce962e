/*
 * Holds whether the chat view is open as one flag and announces each change on the context
 * dispatcher. Open and Close set the flag before dispatching, so listeners reading IsOpen during
 * dispatch see the new state; both dispatch even when the state did not change.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class ChatViewState : IChatViewState
    {
        private bool isOpen;

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        public bool IsOpen()
        {
            return isOpen;
        }

        public bool IsClose()
        {
            return !IsOpen();
        }

        public void Open()
        {
            isOpen = true;
            contextDispatcher.Dispatch(ChatViewEvent.ON_OPENING_CHAT);
        }

        public void Close()
        {
            isOpen = false;
            contextDispatcher.Dispatch(ChatViewEvent.ON_CLOSING_CHAT);
        }
    }
}
