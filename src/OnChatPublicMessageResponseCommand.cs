/*
 * Converts a public chat message from the server into a ChatMessageDto of type "public" with no
 * receivers. The DTO goes to the chat resolver in a one-item list.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChatPublicMessageResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChatResolver chatResolver { get; set; }

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            ChatPublicResponse data = sfsSerializer.Deserialize<ChatPublicResponse>(new ChatPublicResponse(), responseData);

            ChatMessageDto chatMessageDto = new ChatMessageDto();

            chatMessageDto.type = "public";
            chatMessageDto.message = data.messageText;
            chatMessageDto.senderName = data.senderName;
            // Receivers are set to an empty list rather than left null.
            chatMessageDto.receiverNames = new List<string>();

            chatResolver.Resolve(new List<ChatMessageDto>{chatMessageDto});
        }
    }
}
