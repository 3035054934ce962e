/*
 * A chat's players and messages. Messages are pushed one at a time and read back whole or through
 * PullMessages, and four checks give the chat's kind.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChat   {
		List<IPlayer> Players {get;}
		void PushMessage(IChatMessage message);
		List<IChatMessage> PullMessages();
		List<IChatMessage> AllMessages();
		int CountNewMessages();
		bool HasNewMessages();
		bool IsNotificationChat();
		bool IsPrivateChat();
		bool IsMatchChat();
		bool IsPublicChat();
		void ResetMessages();
	}
}
