/*
 * Serializable form of one private chat: the usernames of its players and its saved messages. Both
 * lists start empty so the factory can fill them.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class PrivateChatDto
	{
		public List<string> playerNames
		{
			get;
			set;
		}

		public List<ChatMessageDto> messages
		{
			get;
			set;
		}

		public PrivateChatDto ()
		{
			this.playerNames = new List<string>();
			this.messages = new List<ChatMessageDto>();
		}
	}
}
