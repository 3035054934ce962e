/*
 * Sends a private chat message from the event payload to the server by wrapping it in a
 * ChatPrivateRequest for the mediator.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OnPrivateMatchMessageRequestCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
        {
            IChatMessage chatMessage = (IChatMessage)evt.data;
            ChatPrivateRequest request = new ChatPrivateRequest(chatMessage);
            sfsMediator.RequestChatPrivateMessage(request);
        }
    }
}
