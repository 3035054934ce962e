/*
 * A public message with only text and a sender, as created by ChatManager.SendPublicMessage for
 * VIP players. It has no receivers: Receivers returns a new empty list on every read.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class PublicChatMessage : IChatMessage
    {        
        private string message;
        private IPlayer sender;
        private List<IPlayer> receivers;

        public PublicChatMessage(string message, IPlayer sender)
        {
            this.message = message;
            this.sender = sender;
        }

        public string Type
        {
            get
            {
                return "match";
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
                return new List<IPlayer>();
            }
        }
    }
}
