/*
 * A serializable snapshot of the saved private chats and the username of the session it belongs
 * to. AllMessages flattens every chat's messages into one new list, keeping the order of chats and
 * then of messages.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class ChatContainerDto
    {
        public string sessionUsername { get; set; }

        public List<PrivateChatDto> privateChats { get; set; }

        public ChatContainerDto()
        {
            // Both members start non-null so that a fresh instance can be filled or serialized
            // without null checks.
            this.sessionUsername = string.Empty;
            this.privateChats = new List<PrivateChatDto>();
        }

        public List<ChatMessageDto> AllMessages
        {
            get
            {
                List<ChatMessageDto> messages = new List<ChatMessageDto>();

                this.privateChats.ForEach(delegate(PrivateChatDto chat)
                {
                    messages.AddRange(chat.messages);
                });

                return messages;
            }
        }
    }
}
