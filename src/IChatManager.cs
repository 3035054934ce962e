/*
 * Entry point for chat. Send methods take plain text, and Receive methods take built IChatMessage
 * objects, with one pair for each chat kind.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChatManager  {
		List<IChat> ActiveChats {get;}

		void ActivateChat();
		void ClearAllChats();
		IChat StartPrivateChat (IPlayer player);
		void ResetMatchChat();
		void RemoveChat (IChat chat);
		void SendNotificationMessage (string text);
		void SendMatchMessage (string text);
		/// <summary>
		/// Takes an explicit sender, unlike SendMatchMessage.
		/// </summary>
		void SendMatchMessageNoBroadcast (IPlayer sender,string text);
		void SendPrivateMessage (IPlayer receiver,string text);
		void SendPublicMessage (string text);
		void ReceiveNotificationMessage(IChatMessage message);
		void ReceiveMatchMessage(IChatMessage message);
		void ReceivePrivateMessage(IChatMessage message);
		void ReceivePublicMessage(IChatMessage message);
		void UpdateMatchChat(IMatch match);

	}
}
