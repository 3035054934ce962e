/*
 * Serializable form of one message, with players reduced to usernames.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class ChatMessageDto
    {
        public string type
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }

        public string senderName
        {
            get;
            set;
        }

        public List<string> receiverNames
        {
            get;
            set;
        }

        public ChatMessageDto()
        {
            // Starts with an empty receiver list so the factory can Add names straight away.
            this.receiverNames = new List<string>();
        }
    }
}
