/*
 * Decides whether match messages, or a private message to one player, may be sent.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IChatValidator {
		bool AllowSendMatchMessages (IMatch match); 
		bool AllowSendPrivateMessageToPlayer(ISessionPlayer sender,IPlayer receiver);
	}
}
