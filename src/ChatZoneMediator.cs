using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Shows the chat a button selects, and the current one when the chat opens.
	/// </summary>
	public class ChatZoneMediator : EventMediator
	{
		[Inject]
		public ChatZoneView view { get; set; }

		public override void OnRegister()
		{
			dispatcher.AddListener(ChatViewEvent.ON_SELECT_CHAT, OnSelectChat);
			dispatcher.AddListener(ChatViewEvent.ON_OPENING_CHAT, view.ShowCurrentChat);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(ChatViewEvent.ON_SELECT_CHAT, OnSelectChat);
			dispatcher.RemoveListener(ChatViewEvent.ON_OPENING_CHAT, view.ShowCurrentChat);
		}

		private void OnSelectChat(IEvent evt)
		{
			view.ShowChat((IChat)evt.data);
		}
	}
}
