using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The zone that holds the open chats: shows the selected conversation with its input and
	/// sends the input's text to that chat; a conversation asks it to close its chat.
	/// </summary>
	public class ChatZoneView : View
	{
		[Inject]
		public IChatManager chatManager { get; set; }

		[Inject]
		public IChatContainer chatContainer { get; set; }

		[Inject]
		public ISession session { get; set; }

		public ChatConversationContainerView conversationContainer;
		public ChatSendMessageInputView sendMessageInput;

		private IChat chat;

		/// <summary>
		/// The chat shown last, or the public chat the first time.
		/// </summary>
		public void ShowCurrentChat()
		{
			ShowChat(chat ?? chatContainer.PublicChat);
		}

		public void ShowChat(IChat chat)
		{
			this.chat = chat;
			conversationContainer.ShowConversation(chat);
			sendMessageInput.Show();

			if (chat.IsPublicChat() || chat.IsPrivateChat())
			{
				sendMessageInput.Enable();
			}
			else
			{
				sendMessageInput.Disable();
			}
		}

		public void Send()
		{
			string text = sendMessageInput.GetInputValue();

			if (chat == null || text.Length == 0)
			{
				return;
			}

			if (chat.IsPublicChat())
			{
				chatManager.SendPublicMessage(text);
			}

			if (chat.IsPrivateChat())
			{
				chatManager.SendPrivateMessage(chat.Players.Find(player => !session.Player.IsMe(player)), text);
			}

			sendMessageInput.Reset();
		}

		public void RemoveChat(IChat chat)
		{
			chatManager.RemoveChat(chat);
		}
	}
}
