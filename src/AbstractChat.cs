/*
 * Each chat keeps an append-only message list and a read cursor, nextMessageToPullIndex. Messages
 * before the cursor have been pulled and those after it count as new. PushMessage, PullMessages
 * and ResetMessages each dispatch an event on the shared dispatcher so listeners can refresh.
 * Subclasses only say which kind of chat they are, and PrivateChat also changes how new messages
 * are counted.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public abstract class AbstractChat : IChat
    {
        public const int MAX_CHATS = 100;

        protected List<IPlayer> players;
        protected List<IChatMessage> messages;
        protected IEventDispatcher dispatcher;
        /// <summary>
        /// Index of the first message not yet returned by PullMessages. It stays between 0 and
        /// messages.Count because it only ever becomes 0 or messages.Count.
        /// </summary>
        protected int nextMessageToPullIndex;

        public List<IPlayer> Players
        {
            get
            {
                return players;
            }
        }

        public abstract bool IsNotificationChat();

        public abstract bool IsPrivateChat();

        public abstract bool IsMatchChat();

        public abstract bool IsPublicChat();

        public AbstractChat(IEventDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
            this.players = new List<IPlayer>();
            this.messages = new List<IChatMessage>();
            this.nextMessageToPullIndex = 0;
        }

        public void PushMessage(IChatMessage message)
        {
            this.messages.Add(message);
            this.dispatcher.Dispatch(ChatEvent.CHAT_CHANGE, this);
        }

        public List<IChatMessage> PullMessages()
        {
            // Takes everything from the cursor to the end. For example, with 5 messages and the
            // cursor at 2, this returns messages 2 to 4 and the cursor moves to 5.
            List<IChatMessage> result = this.messages.GetRange(this.nextMessageToPullIndex, this.messages.Count - this.nextMessageToPullIndex);
            this.nextMessageToPullIndex = this.messages.Count;

            // CHAT_CHANGE fires only when something was actually pulled, so an empty pull raises
            // no event.
            if (result.Count > 0)
            {
                this.dispatcher.Dispatch(ChatEvent.CHAT_CHANGE, this);
            }

            return result;
        }

        public List<IChatMessage> AllMessages()
        {
            // GetRange returns a new list, so callers can't add to or remove from this chat's own
            // list. The message objects themselves are shared.
            return this.messages.GetRange(0, this.messages.Count);
        }

        public virtual int CountNewMessages()
        {
            return this.messages.Count - this.nextMessageToPullIndex;
        }

        public bool HasNewMessages()
        {
            // Goes through the virtual CountNewMessages, so a subclass's own counting rule also
            // decides this answer.
            return !(0 == this.CountNewMessages());
        }

        public void ResetMessages()
        {
            this.messages.Clear();
            // The cursor must go back to 0 along with the clear. If it didn't, later pulls would
            // start past the end of the shorter list.
            this.nextMessageToPullIndex = 0;
            this.dispatcher.Dispatch(ChatEvent.RESET_CHAT, this);
        }
    }
}
