/*
 * Converts the container's private chats into DTOs for persistence. Only private chats are
 * included, each keeping its player usernames and its latest MAX_SAVED_CHATS messages. Every entry
 * in PrivateChats must be a PrivateChat, and every message needs a non-null sender and receiver
 * list, or conversion throws.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
    public class ChatFactory : IChatFactory
    {
        public const int MAX_SAVED_CHATS = 20;

        [Inject]
        public ISession session { get; set; }

        public ChatFactory()
        {
        }

        public ChatContainerDto CreateChatContainerDto(IChatContainer chatContainer)
        {
            ChatContainerDto containerDto = new ChatContainerDto();
            // Records whose session this snapshot belongs to, taken from the injected session's
            // player.
            containerDto.sessionUsername = this.session.Player.Username;

            chatContainer.PrivateChats.ForEach(delegate(IChat chat)
            {
                // The cast throws InvalidCastException for any private-chat entry that is not a
                // PrivateChat.
                PrivateChatDto privateChatDto = this.CreatePrivateChatDto((PrivateChat)chat);
                containerDto.privateChats.Add(privateChatDto);
            });

            return containerDto;
        }

        private PrivateChatDto CreatePrivateChatDto(PrivateChat privateChat)
        {
            PrivateChatDto privateChatDto = new PrivateChatDto();
            List<IChatMessage> messages = privateChat.AllMessages();

            if (messages.Count > ChatFactory.MAX_SAVED_CHATS)
            {
                // Keeps the newest messages. For example, 25 messages gives GetRange(5, 20), which
                // keeps messages 5 to 24.
                messages = messages.GetRange(messages.Count - ChatFactory.MAX_SAVED_CHATS, ChatFactory.MAX_SAVED_CHATS);
            }

            privateChat.Players.ForEach(delegate(IPlayer player)
            {
                privateChatDto.playerNames.Add(player.Username);
            });

            messages.ForEach(delegate(IChatMessage message)
            {
                privateChatDto.messages.Add(this.CreateMessageChatDto(message));
            });

            return privateChatDto;
        }

        private ChatMessageDto CreateMessageChatDto(IChatMessage message)
        {
            ChatMessageDto messageDto = new ChatMessageDto();
            messageDto.type = message.Type;
            // Only usernames are stored, so player objects must be resolved again from names when
            // loading.
            messageDto.senderName = message.Sender.Username;

            message.Receivers.ForEach(delegate(IPlayer player)
            {
                messageDto.receiverNames.Add(player.Username);
            });

            messageDto.message = message.Message;
            return messageDto;
        }
    }
}
