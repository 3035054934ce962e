using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The zone that holds the open chats; a conversation asks it to close its chat.
	/// </summary>
	public class ChatZoneView : View
	{
		[Inject]
		public IChatManager chatManager { get; set; }

		public void RemoveChat(IChat chat)
		{
			chatManager.RemoveChat(chat);
		}
	}
}
