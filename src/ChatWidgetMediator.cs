using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Shows the widget when the chat is activated, and opens it on a private chat just started,
	/// selecting that chat.
	/// </summary>
	public class ChatWidgetMediator : EventMediator
	{
		[Inject]
		public ChatWidgetView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener(ChatEvent.ACTIVATE_CHAT, view.Activate);
			dispatcher.AddListener(ChatEvent.CHAT_START_PRIVATE, OnStartPrivate);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(ChatEvent.ACTIVATE_CHAT, view.Activate);
			dispatcher.RemoveListener(ChatEvent.CHAT_START_PRIVATE, OnStartPrivate);
		}

		private void OnStartPrivate(IEvent evt)
		{
			view.Open();
			dispatcher.Dispatch(ChatViewEvent.ON_SELECT_CHAT, evt.data);
		}
	}
}
