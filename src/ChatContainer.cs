/*
 * Holds the three fixed chats (notification, public and match) plus a growing list of private
 * chats, and routes pushed messages into them. The fixed chats are built in PostConstruct, after
 * the framework has injected the dispatcher. Private chats are matched by player username. One is
 * created when no existing chat matches, and each creation or removal dispatches
 * CHAT_CONTAINER_CHANGE. ActiveChats rebuilds one shared list on every read, with the fixed chats
 * first and private chats from FIRST_PRIVATE_INDEX onward.
 */
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
    public class ChatContainer : IChatContainer
    {
        /// <summary>
        /// Matches the three fixed chats that ActiveChats always adds first, at positions 0, 1 and
        /// 2.
        /// </summary>
        public const int FIRST_PRIVATE_INDEX = 3;

        [Inject]
        public IChatResolver chatResolver { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        private IChat notificationChat;
        private IChat matchChat;
        private IChat publicChat;
        private List<IChat> privateChats;
        /// <summary>
        /// A single list that every ActiveChats read clears and refills. Any list a caller received
        /// earlier changes when ActiveChats is read again.
        /// </summary>
        private List<IChat> activeChats;

        public IChat NotificationChat
        {
            get
            {
                return this.notificationChat;
            }
        }

        public IChat PublicChat
        {
            get
            {
                return this.publicChat;
            }
        }

        public IChat MatchChat
        {
            get
            {
                return this.matchChat;
            }
        }

        public int FirstPrivateChatIndex
        {
            get
            {
                return ChatContainer.FIRST_PRIVATE_INDEX;
            }
        }

        public List<IChat> ActiveChats
        {
            get
            {
                // Order here is notification, public, then match, so private chats start at index
                // 3.
                this.activeChats.Clear();
                this.activeChats.Add(this.notificationChat);
                this.activeChats.Add(this.publicChat);
                this.activeChats.Add(this.matchChat);

                try
                {
                    // ConvertAll with an identity converter copies the private chats into a new
                    // list before appending them. If this throws, the error is logged and the
                    // three fixed chats are still returned.
                    this.activeChats.AddRange(this.privateChats.ConvertAll<IChat>(this.ConvertToChat));
                }
                catch
                {
                    Log.Trace("ERROR Chat container");
                }

                return this.activeChats;
            }
        }

        public List<IChat> PrivateChats
        {
            get
            {
                return this.privateChats;
            }
        }

        public ChatContainer()
        {
            this.privateChats = new List<IChat>();
            this.activeChats = new List<IChat>();
            this.privateChats = new List<IChat>();
        }

        /// <summary>
        /// The framework calls [PostConstruct] after injection. The fixed chats need the injected
        /// dispatcher, so they can't be built in the constructor.
        /// </summary>
        [PostConstruct]
        public void PostConstruct()
        {
            this.notificationChat = new NotificationChat(this.dispatcher);
            this.matchChat = new MatchChat(this.dispatcher);
            this.publicChat = new PublicChat(this.dispatcher);
        }

        public void RemoveChat(IChat chat)
        {
            this.privateChats.Remove(chat);
            this.dispatcher.Dispatch(ChatEvent.CHAT_CONTAINER_CHANGE);
        }

        public IChat StartPrivateChat(IPlayer playerA, IPlayer playerB)
        {
            // The lookup is by username, so passing the same two players again returns the
            // existing chat instead of a duplicate.
            IChat result = this.FindPrivateChat(playerA, playerB);

            if (null == result)
            {
                List<IPlayer> players = new List<IPlayer>();
                players.Add(playerA);
                players.Add(playerB);

                result = this.CreatePrivateChat(players);
            }

            return result;
        }

        public void PushPrivateMessage(IChatMessage message)
        {
            // The lookup list is the sender plus all receivers. It yields null when the message
            // has no receiver list.
            IChat chat = this.FindPrivateChat(message);

            if (null == chat)
            {
                // A message that matches no chat and lacks a sender or receivers is dropped
                // without any event.
                if (null == message.Receivers || 0 == message.Receivers.Count || null == message.Sender)
                {
                    return;
                }

                // A new chat's players are the receivers followed by the sender, copied into a
                // fresh list so the message's receiver list is not changed.
                List<IPlayer> players = new List<IPlayer>(message.Receivers);
                players.Add(message.Sender);

                chat = this.CreatePrivateChat(players);
            }

            chat.PushMessage(message);
        }

        public void PushNotificationMessage(IChatMessage message)
        {
            this.notificationChat.PushMessage(message);
        }

        public void PushMatchMessage(IChatMessage message)
        {
            this.matchChat.PushMessage(message);
        }

        public void PushPublicMessage(IChatMessage message)
        {
            this.publicChat.PushMessage(message);
        }

        private IChat CreatePrivateChat(List<IPlayer> players)
        {
            IChat result = new PrivateChat(players, this.chatResolver, this.dispatcher);
            this.privateChats.Add(result);
            // Listeners learn about the new chat here, before the caller pushes its first message.
            this.dispatcher.Dispatch(ChatEvent.CHAT_CONTAINER_CHANGE);
            return result;
        }

        private IChat FindPrivateChat(IChatMessage message)
        {
            if (null == message.Receivers)
            {
                return null;
            }

            List<IPlayer> players = new List<IPlayer>();
            players.Add(message.Sender);
            players.AddRange(message.Receivers);
            return this.FindPrivateChat(players);
        }

        private IChat FindPrivateChat(IPlayer playerA, IPlayer playerB)
        {
            List<IPlayer> players = new List<IPlayer>();
            players.Add(playerA);
            players.Add(playerB);
            return this.FindPrivateChat(players);
        }

        /// <summary>
        /// A chat matches when every queried username appears among that chat's players. Extra
        /// players in the chat don't prevent a match. For example, a chat with A, B and C matches a
        /// query of A and B because equalNames reaches 2, which equals 2. The loop does not stop at
        /// the first match, so the last matching chat in the list is returned.
        /// </summary>
        private IChat FindPrivateChat(List<IPlayer> players)
        {
            IChat result = null;

            foreach (IChat chat in this.privateChats)
            {
                int equalNames = 0;

                foreach (IPlayer playerNode in players)
                {
                    // Players are compared by Username with Equals rather than by object
                    // reference, so different IPlayer instances for the same user still match.
                    if (chat.Players.Exists(player => player.Username.Equals(playerNode.Username)))
                    {
                        equalNames++;
                    }
                }

                if (players.Count == equalNames)
                {
                    result = chat;
                }
            }

            return result;
        }

        private IChat ConvertToChat(IChat privateChat)
        {
            return privateChat;
        }
    }
}
