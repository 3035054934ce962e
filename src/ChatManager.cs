/*
 * Entry point for chat actions. Send methods check permissions, dispatch a SEND event for outgoing
 * messages and then store the message through the matching Receive method. Receive methods push
 * into ChatContainer and dispatch a RECEIVED event. Only private-chat changes trigger persistence
 * through the repository, which matches the factory saving private chats only. The match chat's
 * players and friend flag are refreshed from the current match in UpdateMatchChat.
 */
using System;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
    public class ChatManager : IChatManager
    {
        private IChatValidator chatValidator;

        [Inject]
        public IChatContainer chatContainer { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public IChatContainerRepository chatContainerRepository { get; set; }

        [Inject]
        public IRelationshipProvider relationshipProvider { get; set; }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public List<IChat> ActiveChats
        {
            get
            {
                return this.chatContainer.ActiveChats;
            }
        }

        public ChatManager()
        {
            this.chatValidator = new ChatValidator();
        }

        public void ActivateChat()
        {
            this.dispatcher.Dispatch(ChatEvent.ACTIVATE_CHAT);
        }

        public void ClearAllChats()
        {
            // FindAll returns a separate snapshot, so removing chats from the container below does
            // not disturb this iteration.
            List<IChat> privateChats = this.chatContainer.ActiveChats.FindAll(chat => chat is PrivateChat);

            this.chatContainer.ActiveChats.ForEach(delegate(IChat chat)
            {
                // Pulling advances each chat's cursor so no message counts as new. Chats that had
                // new messages dispatch CHAT_CHANGE.
                chat.PullMessages();
            });

            privateChats.ForEach(delegate(IChat chat)
            {
                // This calls the container directly, not this.RemoveChat, so clearing all chats
                // does not persist anything.
                this.chatContainer.RemoveChat(chat);
            });

            this.chatContainer.PublicChat.ResetMessages();
            this.chatContainer.MatchChat.ResetMessages();
            this.chatContainer.NotificationChat.ResetMessages();
        }

        public IChat StartPrivateChat(IPlayer player)
        {
            // Guests get an event and a null chat, and no chat is created.
            if (this.session.Player.IamAnyKindGuest())
            {
                this.dispatcher.Dispatch(ChatEvent.GUEST_TRIED_TO_CHAT);
                return null;
            }

            IChat chat = this.chatContainer.StartPrivateChat(this.session.Player, player);
            // The payload is the found or newly created chat, and it is saved straight away even
            // before any message exists.
            this.dispatcher.Dispatch(ChatEvent.CHAT_START_PRIVATE, chat);
            this.PersistChatContainer();

            return chat;
        }

        public void ResetMatchChat()
        {
            this.chatContainer.MatchChat.ResetMessages();
        }

        public void RemoveChat(IChat chat)
        {
            this.chatContainer.RemoveChat(chat);
            this.PersistChatContainer();
        }

        public void SendNotificationMessage(string text)
        {
            IChatMessage message = new NotificationChatMessage(text);
            this.ReceiveNotificationMessage(message);
        }

        public void SendMatchMessage(string text)
        {
            IMatch match = this.matchManager.Match;

            // When the validator refuses, nothing is dispatched or stored.
            if (!this.chatValidator.AllowSendMatchMessages(this.matchManager.Match))
            {
                return;
            }

            // Receivers are all match players except the local player, matched by username. For
            // example, with players A, B and C and local player A, the receivers are B and C.
            IChatMessage message = new MatchChatMessage(text, this.session.Player, this.MapToIPlayer(match.Players).FindAll(player => !player.Username.Equals(this.session.Player.Username)));
            this.dispatcher.Dispatch(ChatEvent.CHAT_MATCH_MESSAGE_SEND, message);
            this.ReceiveMatchMessage(message);
        }

        /// <summary>
        /// Stores a match message from any sender without dispatching CHAT_MATCH_MESSAGE_SEND. The
        /// sender is left out of the receivers.
        /// </summary>
        public void SendMatchMessageNoBroadcast(IPlayer sender, string text)
        {
            IMatch match = this.matchManager.Match;

            IChatMessage message = new MatchChatMessage(text, sender, this.MapToIPlayer(match.Players).FindAll(player => !player.Username.Equals(sender.Username)));

            this.ReceiveMatchMessage(message);
        }

        public void SendPrivateMessage(IPlayer receiver, string text)
        {
            ISessionPlayer player = this.session.Player;

            if (!this.chatValidator.AllowSendPrivateMessageToPlayer(player, receiver))
            {
                return;
            }

            // A private message always has exactly one receiver here. The container later finds or
            // creates the chat for this sender and receiver.
            IChatMessage message = new PrivateChatMessage(text, player, new List<IPlayer>{receiver});
            this.dispatcher.Dispatch(ChatEvent.CHAT_PRIVATE_MESSAGE_SEND, message);
            this.ReceivePrivateMessage(message);
        }

        public void SendPublicMessage(string text)
        {
            ISessionPlayer player = this.session.Player;

            // Non-VIP players' public messages are dropped without any event.
            if (!player.IsVip())
            {
                return;
            }

            IChatMessage message = new PublicChatMessage(text, player);
            this.dispatcher.Dispatch(ChatEvent.CHAT_PUBLIC_MESSAGE_SEND, message);
            this.ReceivePublicMessage(message);
        }

        public void ReceiveNotificationMessage(IChatMessage message)
        {
            this.chatContainer.PushNotificationMessage(message);
            this.dispatcher.Dispatch(ChatEvent.CHAT_NOTIFICATION_MESSAGE_RECEIVED, message);
        }

        public void ReceiveMatchMessage(IChatMessage message)
        {
            this.chatContainer.PushMatchMessage(message);
            this.dispatcher.Dispatch(ChatEvent.CHAT_MATCH_MESSAGE_RECEIVED, message);
        }

        public void ReceivePrivateMessage(IChatMessage message)
        {
            this.chatContainer.PushPrivateMessage(message);
            this.dispatcher.Dispatch(ChatEvent.CHAT_PRIVATE_MESSAGE_RECEIVED, message);
            // Persists after every private message, whether local or incoming, so the saved
            // snapshot follows each change.
            this.PersistChatContainer();
        }

        public void ReceivePublicMessage(IChatMessage message)
        {
            this.chatContainer.PushPublicMessage(message);
            this.dispatcher.Dispatch(ChatEvent.CHAT_PUBLIC_MESSAGE_RECEIVED, message);
        }

        public void UpdateMatchChat(IMatch match)
        {
            // Assumes the container's match chat is a MatchChat. Otherwise the as-cast yields null
            // and the next line throws.
            MatchChat matchChat = this.chatContainer.MatchChat as MatchChat;
            // The player list is replaced in place, not appended to, so players from an earlier
            // match do not remain.
            matchChat.Players.Clear();

            match.Players.ForEach(delegate(IGamePlayer player)
            {
                matchChat.Players.Add(player);
            });

            // The friend flag is set only when this callback runs. Until then, MatchChat keeps its
            // previous value.
            this.relationshipProvider.AreAllPlayerFriends(matchChat.Players, delegate(List<IPlayer> players, bool areAllFriends)
            {
                matchChat.SetAreAllPlayerFriends(areAllFriends);
            });
        }

        private List<IPlayer> MapToIPlayer(List<IGamePlayer> gamePlayer)
        {
            // List<IGamePlayer> can't be assigned to List<IPlayer> because generic lists are
            // invariant, so an identity ConvertAll builds a new list of the right type.
            return gamePlayer.ConvertAll<IPlayer>(this.ConvertToIplayer);
        }

        private IPlayer ConvertToIplayer(IGamePlayer gamePlayer)
        {
            return gamePlayer;
        }

        private void PersistChatContainer()
        {
            this.chatContainerRepository.Persist(this.chatContainer);
        }
    }
}
