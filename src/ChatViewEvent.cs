/*
 * Names the chat view events as string constants whose values equal their names; ChatViewState
 * dispatches the opening and closing events, and the button mediator listens for opening,
 * selection and new-chat.
 */
namespace CoreNS
{
    public class ChatViewEvent
    {
        public const string ON_SELECT_CHAT = "ON_SELECT_CHAT";
        public const string ON_REJECT_CHAT = "ON_REJECT_CHAT";
        public const string ON_SHOW_NEW_CHAT = "ON_SHOW_NEW_CHAT";
        public const string ON_OPENING_CHAT = "ON_OPENING_CHAT";
        public const string ON_OPEN_CHAT_COMPLETE = "ON_OPEN_CHAT_COMPLETE";
        public const string ON_CLOSING_CHAT = "ON_CLOSING_CHAT";
    }
}
