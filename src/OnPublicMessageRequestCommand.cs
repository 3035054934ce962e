/*
 * Wraps a chat message from the event in a ChatPublicRequest and sends it to the server as a
 * public message through the mediator.
 */
using strange.extensions.command.impl;
using GameNS;

namespace CoreNS
{
    public class OnPublicMessageRequestCommand : RawCommand   
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator{ get; set; }

        public OnPublicMessageRequestCommand()
        {
        }

        public override void Run()
        {
            IChatMessage message = (IChatMessage)evt.data;
            ChatPublicRequest request = new ChatPublicRequest(message);
            sfsMediator.RequestChatPublicMessage(request);
        }
    }
}
