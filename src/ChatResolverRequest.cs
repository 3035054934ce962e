/*
 * Holds one batch of chat DTOs and turns it into typed chat messages once the named players are
 * known. SenderNames supplies the usernames to look up. Resolve matches each DTO against a player
 * list and, only if every DTO yields a message, hands them to chatManager and marks the request
 * resolved. Otherwise nothing is delivered, and a later call can retry with another player list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CoreNS
{
    public class ChatResolverRequest
    {
        List<ChatMessageDto> messagesDtos;
        /// <summary>
        /// Cleared and refilled on each Resolve. Notifications never go in here, only private,
        /// match and public messages.
        /// </summary>
        List<IChatMessage> resolvedMessages = new List<IChatMessage>();
        IChatManager chatManager;
        bool isResolved;

        public ChatResolverRequest(List<ChatMessageDto> messagesDtos, IChatManager chatManager)
        {
            this.messagesDtos = messagesDtos;
            this.chatManager = chatManager;
            this.isResolved = false;
        }

        public List<IChatMessage> ResolvedMessages { get  { return resolvedMessages; } }

        /// <summary>
        /// Builds a new list of senders and receivers with no repeats, skipping null or empty
        /// senders and empty receivers. Example: a message from "a" to "b" and another from "b" to
        /// "a" give ["a","b"].
        /// </summary>
        public List<string> SenderNames
        {
            get
            {
                List<string> usernames = new List<string>();

                messagesDtos.ForEach(message =>
                {
                    if (message.senderName != null && !message.senderName.Equals(string.Empty) && !usernames.Contains(message.senderName))
                    {
                        usernames.Add(message.senderName);
                    }

                    message.receiverNames.ForEach(username =>
                   {
                       if (!username.Equals(string.Empty) && !usernames.Contains(username))
                       {
                           usernames.Add(username);
                       }
                   });
                });

                return usernames;
            }
        }

        /// <summary>
        /// May be called many times with different player sets; each call rebuilds the resolved
        /// messages.
        /// </summary>
        public void Resolve(List<IPlayer> players)
        {
            resolvedMessages.Clear();
            var privateMessages = new List<PrivateChatMessage>();
            var notificationMessages = new List<NotificationChatMessage>();
            var matchMessages = new List<MatchChatMessage>();
            var publicMessages = new List<PublicChatMessage>();


            var processableMessages = new List<ChatMessageDto>(messagesDtos);

            processableMessages.ForEach(messagesDto =>
            {
                // A DTO that throws is left out of every list, so the count check below fails and
                // the request stays unresolved.
                try
                {
                    // Types are matched by exact, case-sensitive string equality. A DTO of any
                    // other type yields no message and likewise keeps the request unresolved.
                    if (messagesDto.type.Equals(ChatTypes.PRIVATE))
                    {
                        Log.Trace("m-1: " + messagesDto.senderName);
                        var privateMessage = ResolvePrivateMessage(messagesDto, players);
                        if (privateMessage != null)
                        {
                            privateMessages.Add(privateMessage);
                            resolvedMessages.Add(privateMessage);
                        }
                    }

                    if (messagesDto.type.Equals(ChatTypes.MATCH))
                    {
                        var matchMessage = ResolveMatchMessage(messagesDto, players);
                        if (matchMessage != null)
                        {
                            matchMessages.Add(matchMessage);
                            resolvedMessages.Add(matchMessage);
                        }
                    }

                    if (messagesDto.type.Equals(ChatTypes.NOTIFICATION))
                    {
                        // Notifications need no players, so they always count toward the total.
                        notificationMessages.Add(new NotificationChatMessage(messagesDto.message));
                    }

                    if (messagesDto.type.Equals(ChatTypes.PUBLIC))
                    {
                        var publicMessage = ResolvePublicMessage(messagesDto, players);
                        if (publicMessage != null)
                        {
                            publicMessages.Add(publicMessage);
                            resolvedMessages.Add(publicMessage);
                        }
                    }
                }
                catch(Exception exception)
                {

                }
            });

            try {
                // Every DTO must have produced exactly one message. Example: three DTOs where one
                // private message has a missing receiver give 2 != 3, so nothing is delivered.
                if ((privateMessages.Count + notificationMessages.Count + matchMessages.Count + publicMessages.Count) == processableMessages.Count)
                {
                    // Delivery is grouped by type in this order, not in the DTOs' original order.
                    privateMessages.ForEach(message => chatManager.ReceivePrivateMessage(message));
                    notificationMessages.ForEach(message => chatManager.ReceiveNotificationMessage(message));
                    matchMessages.ForEach(message => chatManager.ReceiveMatchMessage(message));
                    publicMessages.ForEach(message => chatManager.ReceivePublicMessage(message));

                    // An exception from chatManager is swallowed before this line and leaves the
                    // request unresolved.
                    isResolved = true;
                }
            }
            catch (Exception ex)
            {

            }
           
        }

        /// <summary>
        /// Returns null unless the sender and every receiver name are found among players. Example:
        /// receivers ["b","c"] with only "b" in players give 1 != 2, hence null. A receiver name
        /// listed twice also fails, since FindAll returns each player once.
        /// </summary>
        PrivateChatMessage ResolvePrivateMessage(ChatMessageDto messagesDto, List<IPlayer> players)
        {
            IPlayer sender = players.Find(player => player.Username.Equals(messagesDto.senderName));
            List<IPlayer> receivers = players.FindAll(player => messagesDto.receiverNames.Contains(player.Username));

            if (sender == null || receivers.Count != messagesDto.receiverNames.Count)
            {
                return null;
            }

            return new PrivateChatMessage(messagesDto.message, sender, receivers);
        }

        /// <summary>
        /// Uses the same matching rule as ResolvePrivateMessage, but produces a match message.
        /// </summary>
        MatchChatMessage ResolveMatchMessage(ChatMessageDto messagesDto, List<IPlayer> players)
        {
            IPlayer sender = players.Find(player => player.Username.Equals(messagesDto.senderName));
            List<IPlayer> receivers = players.FindAll(player => messagesDto.receiverNames.Contains(player.Username));

            if (sender == null || receivers.Count != messagesDto.receiverNames.Count)
            {
                return null;
            }

            return new MatchChatMessage(messagesDto.message, sender, receivers);
        }

        /// <summary>
        /// Only the sender has to be found here; receivers are ignored.
        /// </summary>
        PublicChatMessage ResolvePublicMessage(ChatMessageDto messageDto, List<IPlayer> players)
        {
            IPlayer sender = players.Find(player => player.Username.Equals(messageDto.senderName));

            if (sender == null)
            {
                return null;
            }

            return new PublicChatMessage(messageDto.message, sender);
        }

        public bool IsResolved()
        {
            return this.isResolved;
        }
    }
}
