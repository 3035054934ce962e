using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Redraws the bar's buttons when the chat opens, and when the chats change while it is open
	/// (the buttons of a closed chat are not awake to draw).
	/// </summary>
	public class ChatWidgetBarMediator : EventMediator
	{
		[Inject]
		public ChatWidgetBarView view { get; set; }

		[Inject]
		public IChatManager chatManager { get; set; }

		[Inject]
		public IChatViewState chatViewState { get; set; }

		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener(ChatViewEvent.ON_OPENING_CHAT, Render);
			dispatcher.AddListener(ChatEvent.CHAT_CONTAINER_CHANGE, Render);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(ChatViewEvent.ON_OPENING_CHAT, Render);
			dispatcher.RemoveListener(ChatEvent.CHAT_CONTAINER_CHANGE, Render);
		}

		private void Render()
		{
			if (chatViewState.IsOpen())
			{
				view.Render(chatManager.ActiveChats);
			}
		}
	}
}
