using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The chat widget: hidden until the chat is activated for a registered player; its panel
	/// opens and closes over the screen.
	/// </summary>
	public class ChatWidgetView : View
	{
		[Inject]
		public IChatViewState chatViewState { get; set; }

		public GameObject panel;

		public void Init()
		{
			MySprite.Deactivate(panel);
			MySprite.Deactivate(gameObject);
		}

		public void Activate()
		{
			MySprite.Activate(gameObject);
		}

		public void Open()
		{
			MySprite.Activate(panel);
			chatViewState.Open();
		}

		public void Close()
		{
			chatViewState.Close();
			MySprite.Deactivate(panel);
		}
	}
}
