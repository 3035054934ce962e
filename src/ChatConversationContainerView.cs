/*
 * Shows one chat at a time in a conversation panel. ShowConversation binds the requested chat to
 * the reference ChatConversationView, hides every view held in the conversations list, and then
 * calls Show on the bound view. Init deactivates the reference view's game object, so it stays
 * hidden until a chat is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatConversationContainerView : EventView
  {
    [Inject]
    public IChatContainer chatContainer { get; set; }

    public ChatConversationView conversationReference;


    private List<ChatConversationView> conversations = new List<ChatConversationView>();

    public void Init()
    {
      MySprite.Deactivate(conversationReference.gameObject);
    }

    public void ShowConversation(IChat chat)
    {
      // The lookup does not search. It binds the chat onto the reference view, so each call
      // replaces whatever chat that view held before.
      ChatConversationView conversation = FindConversation(chat);
      // Hiding runs before Show, so the returned view ends up visible even if it is also in the
      // list.
      HideAllConversations();
      conversation.Show();
    }

    public void HideAllConversations()
    {
      conversations.ForEach(conversation => {
        conversation.Hide();
      });
    }

    private ChatConversationView FindConversation(IChat chat)
    {
      conversationReference.BindChat(chat);
      return conversationReference;
    }

    private ChatConversationView CreateConversation(IChat chat)
    {
      GameObject core = conversationReference.gameObject;

      GameObject newGameObject = Object.Instantiate(core);
      newGameObject.name = "Conversation ";

      newGameObject.transform.parent = core.transform.parent;

      MySprite.setScaleXY(newGameObject, 1, 1, -1);
      MySprite.setX(newGameObject, MySprite.getX(core), -1);
      MySprite.setY(newGameObject, MySprite.getY(core), -1);

      MySprite.SetActive(newGameObject, true);

      ChatConversationView chatConversationView = newGameObject.GetComponent<ChatConversationView>();

      chatConversationView.session = conversationReference.session;
      chatConversationView.relationshipManager = conversationReference.relationshipManager;
      chatConversationView.chatManager = conversationReference.chatManager;
      chatConversationView.chatViewState = conversationReference.chatViewState;
      chatConversationView.contextDispatcher = conversationReference.contextDispatcher;

      conversations.Add(chatConversationView);
      chatConversationView.BindChat(chat);

      return chatConversationView;
    }
  }

}
