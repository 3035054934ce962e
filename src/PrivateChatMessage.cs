/*
 * A message with the type tag "private", a sender and a receiver list. The list is kept by
 * reference, and ChatContainer uses the sender together with the receivers to find or create the
 * chat the message belongs to.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class PrivateChatMessage : IChatMessage
    {        
        private string message;
        private IPlayer sender;
        private List<IPlayer> receivers;

        public PrivateChatMessage(string message, IPlayer sender, List<IPlayer> receivers)
        {
            this.message = message;
            this.sender = sender;
            this.receivers = receivers;
        }

        public string Type
        {
            get
            {
                return "private";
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
                return this.sender;
            }
        }

        public List<IPlayer> Receivers
        {
            get
            {
                return this.receivers;
            }
        }
    }
}
