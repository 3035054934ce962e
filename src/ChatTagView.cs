using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The chat tag: shows how many new messages the open chats hold.
	/// </summary>
	public class ChatTagView : View
	{
		[Inject]
		public IChatManager chatManager { get; set; }

		public UILabel newMessagesLabel;
		public BoxCollider2D tagCollider;
		public Vector2 smallColliderSize;

		public void Init()
		{
			RefreshTag();
		}

		public void RefreshTag()
		{
			int count = 0;
			foreach (IChat chat in chatManager.ActiveChats)
			{
				count += chat.CountNewMessages();
			}
			newMessagesLabel.text = count.ToString();
			newMessagesLabel.gameObject.SetActive(count > 0);
		}

		public void SetSmallCollider()
		{
			tagCollider.size = smallColliderSize;
		}
	}
}
