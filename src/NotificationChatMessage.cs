/*
 * A system notification message with type "notification" that carries only text. Sender and
 * Receivers are built anew on each read, so neither keeps state.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class NotificationChatMessage : IChatMessage
    {
        private string message;

        public NotificationChatMessage(string message)
        {
            this.message = message;
        }

        public string Type
        {
            get
            {
                return "notification";
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
        }

        public IPlayer Sender
        {
            get
            {
                // Each read returns a new SystemPlayer, so two reads are never the same instance.
                return new SystemPlayer();
            }
        }

        public List<IPlayer> Receivers
        {
            get
            {
                // A fresh empty list on every call, so adding to it has no lasting effect.
                return new List<IPlayer>();
            }
        }
    }
}
