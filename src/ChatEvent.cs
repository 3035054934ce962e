/*
 * Event names for the chat dispatcher. Each value equals its constant's name. The SEND events fire
 * when the local player sends a message, and the RECEIVED events fire after a message is stored.
 * CHAT_CHANGE follows changes to one chat's messages, and CHAT_CONTAINER_CHANGE follows changes to
 * the list of private chats.
 */
namespace CoreNS
{
    public class ChatEvent
    {
        public const string CHAT_START_PRIVATE = "CHAT_START_PRIVATE";
        public const string CHAT_MATCH_MESSAGE_SEND = "CHAT_MATCH_MESSAGE_SEND";
        public const string CHAT_PRIVATE_MESSAGE_SEND = "CHAT_PRIVATE_MESSAGE_SEND";
        public const string CHAT_PUBLIC_MESSAGE_SEND = "CHAT_PUBLIC_MESSAGE_SEND";

        public const string CHAT_NOTIFICATION_MESSAGE_RECEIVED = "CHAT_NOTIFICATION_MESSAGE_RECEIVED";
        public const string CHAT_MATCH_MESSAGE_RECEIVED = "CHAT_MATCH_MESSAGE_RECEIVED";
        public const string CHAT_PRIVATE_MESSAGE_RECEIVED = "CHAT_PRIVATE_MESSAGE_RECEIVED";
        public const string CHAT_PUBLIC_MESSAGE_RECEIVED = "CHAT_PUBLIC_MESSAGE_RECEIVED";

        /// <summary>
        /// Dispatched by ChatContainer with no payload. CHAT_CHANGE and RESET_CHAT, by contrast,
        /// carry the affected chat.
        /// </summary>
        public const string CHAT_CONTAINER_CHANGE = "CHAT_CONTAINER_CHANGE";
        public const string CHAT_CHANGE = "CHAT_CHANGE";

        public const string ACTIVATE_CHAT = "ACTIVATE_CHAT";
        public const string RESET_CHAT = "RESET_CHAT";
        public const string HIDE_BUBBLE = "HIDE_BUBBLE";

        /// <summary>
        /// Dispatched by ChatManager.StartPrivateChat when a guest session tries to open a private
        /// chat.
        /// </summary>
        public const string GUEST_TRIED_TO_CHAT = "GUEST_TRIED_TO_CHAT";
    }
}
