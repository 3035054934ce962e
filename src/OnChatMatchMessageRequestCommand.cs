/*
 * Forwards an in-match chat message from the event payload to the server by wrapping it in a
 * ChatMatchRequest for the mediator.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OnChatMatchMessageRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
        {
            IMatchChatMessage chatMessage = (IMatchChatMessage)evt.data;
            ChatMatchRequest request = new ChatMatchRequest(chatMessage);
            sfsMediator.RequestChatMatchMessage(request);
        }
    }
}
