/*
 * A general message whose type tag is chosen by the caller, holding the text, the sender and the
 * receiver list. The receiver list is kept by reference, so later changes to the caller's list
 * show through Receivers.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class ChatMessage : IChatMessage
    {
        private string type;
        private string message;
        /// <summary>
        /// Despite the name, this holds the sender IPlayer, not a name string.
        /// </summary>
        private IPlayer senderName;
        private List<IPlayer> receivers;

        public string Type
        {
            get
            {
                return type;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
        }

        public IPlayer Sender
        {
            get
            {
                return senderName;
            }
        }

        public List<IPlayer> Receivers
        {
            get
            {
                return receivers;
            }
        }

        public ChatMessage(string type, string message, IPlayer sender, List<IPlayer> receivers)
        {
            this.type = type;
            this.message = message;
            this.senderName = sender;
            this.receivers = receivers;
        }
    }
}
