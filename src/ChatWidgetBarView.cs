/*
 * Render grows a pool of buttons cloned from the reference, which Init hides, then shows and binds
 * one per chat, hides the spares and has the grid lay out the rest. The pool is reused across
 * renders and never shrinks.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The bar of the chat widget: one conversation button per active chat, cloned from the
	/// reference button.
	/// </summary>
	public class ChatWidgetBarView : View
	{
		public ChatConversationButtonView buttonReference;
		public UIGrid grid;

		private List<ChatConversationButtonView> buttons = new List<ChatConversationButtonView>();

		public void Init()
		{
			MySprite.Deactivate(buttonReference.gameObject);
		}

		public void Render(List<IChat> chats)
		{
			for (int i = 0; i < chats.Count; i++)
			{
				// A new button is cloned only when the chats outnumber the pool: 2 buttons and 3
				// chats clone "Button 2".
				if (i >= buttons.Count)
				{
					buttons.Add(CreateButton(i));
				}

				MySprite.Activate(buttons[i].gameObject);
				buttons[i].BindChat(chats[i]);
			}

			// Spares stay hidden, not destroyed: 3 buttons and 1 chat hide buttons 1 and 2.
			for (int i = chats.Count; i < buttons.Count; i++)
			{
				MySprite.Deactivate(buttons[i].gameObject);
			}

			grid.Reposition();
		}

		private ChatConversationButtonView CreateButton(int index)
		{
			GameObject core = buttonReference.gameObject;
			GameObject newGameObject = Object.Instantiate(core);
			newGameObject.name = "Button " + index;
			// The clone joins the reference's parent, so the grid lays it out with the others.
			newGameObject.transform.parent = core.transform.parent;
			MySprite.setScaleXY(newGameObject, 1, 1, -1);

			return newGameObject.GetComponent<ChatConversationButtonView>();
		}
	}
}
