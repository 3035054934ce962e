/*
 * Holds the notification, public and match chats plus private ones. There is one Push method per
 * chat kind, and StartPrivateChat takes both participants.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS{
	public interface IChatContainer  {
		IChat NotificationChat {get;}
		IChat PublicChat {get;}
		IChat MatchChat {get;}
		int FirstPrivateChatIndex {get;}
		List<IChat> ActiveChats {get;}
		List<IChat> PrivateChats {get;}

		void RemoveChat(IChat chat);
		/// <summary>
		/// Takes two players, unlike IChatManager.StartPrivateChat, which takes one.
		/// </summary>
		IChat StartPrivateChat (IPlayer playerA,IPlayer playerB);

		void PushNotificationMessage(IChatMessage message);
		void PushPrivateMessage(IChatMessage message);
		void PushMatchMessage(IChatMessage message);
		void PushPublicMessage(IChatMessage message);

	}
}
