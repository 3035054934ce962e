/*
 * A chat among a fixed set of players that changes how new messages are counted. Unread messages
 * found in the resolver's resolved local messages are left out of the count. HasNewMessages in the
 * base class uses this count through the virtual call.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class PrivateChat : AbstractChat
    {
        private IChatResolver chatResolver;

        public PrivateChat(List<IPlayer> players, IChatResolver chatResolver, IEventDispatcher dispatcher) : base(dispatcher)
        {
            // Replaces the empty list created by the base constructor with the caller's list,
            // without copying it. The container's FindPrivateChat matches on these players.
            this.players = players;
            this.chatResolver = chatResolver;
        }

        public override bool IsNotificationChat()
        {
            return false;
        }

        public override bool IsPrivateChat()
        {
            return true;
        }

        public override bool IsMatchChat()
        {
            return false;
        }

        public override bool IsPublicChat()
        {
            return false;
        }

        public override int CountNewMessages()
        {
            int result = 0;

            // Counts only the unread range. For example, with the cursor at 2, 5 messages, and one
            // of messages 2 to 4 among the resolved local messages, the result is 2.
            for (int i = this.nextMessageToPullIndex; i < this.messages.Count; i++)
            {
                if (!this.IsCreatedByRepository(this.messages[i]))
                {
                    result++;
                }
            }

            return result;
        }

        private bool IsCreatedByRepository(IChatMessage message)
        {
            // A null resolved list means no message is excluded.
            if (null == this.chatResolver.GetResolvedLocalMessages())
            {
                return false;
            }

            // Contains uses the list's equality check, so only those same message objects, or ones
            // equal to them, are excluded.
            return this.chatResolver.GetResolvedLocalMessages().Contains(message);
        }
    }
}
