/*
 * Converts a match chat message received from the server into a ChatMessageDto of type "match".
 * The DTO is handed to the chat resolver as a one-item list.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChatMatchMessageResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChatResolver chatResolver { get; set; }

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            ChatMatchResponse data = sfsSerializer.Deserialize<ChatMatchResponse>(new ChatMatchResponse(), responseData);

            ChatMessageDto chatMessageDto = new ChatMessageDto();
            chatMessageDto.type = "match";
            chatMessageDto.message = data.messageText;
            chatMessageDto.senderName = data.SenderName;
            
            // Receivers are the response's player names, while public chat messages get an empty
            // list.
            chatMessageDto.receiverNames = data.playerNames;

            chatResolver.Resolve(new List<ChatMessageDto>{chatMessageDto});
        }
    }
}
