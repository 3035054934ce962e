/*
 * Converts a private chat message from the server into a ChatMessageDto of type "private" and
 * passes it to the chat resolver. This happens only when private chat is enabled in the session
 * settings; otherwise the message is dropped.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChatPrivateMessageResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChatResolver chatResolver { get; set; }

        [Inject]
        public ISession session { get; set; }

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            ChatPrivateResponse data = sfsSerializer.Deserialize<ChatPrivateResponse>(new ChatPrivateResponse(), responseData);

            ChatMessageDto chatMessageDto = new ChatMessageDto();

            // This check comes after deserializing, so with private chat disabled the response is
            // still parsed but nothing reaches the resolver.
            if (!session.Settings.IsPrivateChatEnable()) return;

            chatMessageDto.type = "private";
            chatMessageDto.message = data.messageText;
            chatMessageDto.senderName = data.SenderName;
            // The single receiver is the response's username field.
            chatMessageDto.receiverNames = new List<string>{data.username};

            chatResolver.Resolve(new List<ChatMessageDto>{chatMessageDto});
        }
    }
}
