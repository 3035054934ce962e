/*
 * Renders one bound chat as a scrollable list of message views and keeps its side controls in
 * step. BindChat only stores the chat. Show empties the pooled message views, redraws every
 * message from chat.AllMessages into them, toggles the add-friend panel and remove button, colors
 * the background and scrolls to the end on a deferred call. The isOpen flag, set by Show and
 * cleared by Hide, gates the refresh entry points that the mediator calls. Message views are
 * clones of messageReference, reused when empty and capped at 100.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
  public class ChatConversationView : EventView
  {
    private const int CHAT_HEIGHT = 674;

    [Inject]
    public ISession session { get; set; }

    [Inject]
    public IRelationshipManager relationshipManager { get; set; }

    [Inject]
    public IChatManager chatManager { get; set; }

    [Inject]
    public IChatViewState chatViewState { get; set; }

    [Inject]
    public ISmartfoxServerMediator sfsMediator { get; set; }

    [Inject]
    public INotificationPanelLauncher notificationPanelLauncher { get; set; }

    [Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
    public IEventDispatcher contextDispatcher { get; set; }

    [Inject]
    public ISceneController sceneController { get; set; }

    [Inject]
    public IMatchManager matchManager { get; set; }

    public ChatMessageView messageReference;

    public UITable table;

    public UIScrollBar scrollBar;
    public UnityEngine.GameObject addFriendPanel;
    public UILabel addFriendText;

    public UISprite background;
    public UIButton removeChatButton;
    public UIScrollView scroll;

    public ChatZoneView chatZoneView;

    private List<ChatMessageView> messages = new List<ChatMessageView>();
    private bool isOpen = false;
    private IChat chat;


    public void Init()
    {
      MySprite.Deactivate(messageReference.gameObject);
    }

    public void BindChat(IChat chat)
    {
      this.chat = chat;
    }

    public void Show(bool isFirstTimeShow = true)
    {
      var messagesNotDisplayed = chat.PullMessages();
      var chatMessages = chat.AllMessages();

      // Reset empties every pooled message view first, so the loop below refills them from the
      // start instead of appending after the old ones.
      Reset();

      chatMessages.ForEach(message =>
      {
        RenderMessage(message);
      });

      MySprite.Activate(gameObject);

      isOpen = true;

      if (ValidateChat())
      {
        MySprite.Deactivate(addFriendPanel);
      }
      else
      {
        RenderAddToFriendPanel();
      }

      RenderRemoveChatButton();

      table.Reposition();
      SetBackgroundColor();

      // Reset already scrolled once before any messages were added. This second scroll is queued
      // through MyTimer.Defer, after the new rows and the table reposition.
      MyTimer.Defer(() =>
      {
        MoveScrollToTheEnd();
      });
    }

    public void AddToFriend()
    {
      var node = FindTalkerInPrivateChat();
      relationshipManager.AddFriendsToSessionPlayer(new List<IPlayer> { node });

      try
      {
        var match = matchManager.Match;

        // The match update is sent only when the current scene is "Match" and the match is online.
        // It is queued on a timer, and any exception in this block is swallowed.
        if (this.sceneController.IsCurrentScene("Match") &&
            match != null && match.IsOnline())
        {
          MyTimer.setTimeout(() =>
          {
            sfsMediator.SendOptionalAction(new MatchRelationshipUpdated(), true);
          }, 250, false);
        }
      }
      catch { }
    }

    public void RemoveChat()
    {
      // The chat is removed from the manager before ON_REJECT_CHAT is dispatched with that chat as
      // data.
      chatManager.RemoveChat(chat);

      contextDispatcher.Dispatch("ON_REJECT_CHAT", chat);
    }

    public void RefreshWhenOpen()
    {
      // Nothing is redrawn while the chat view state is closed or while this conversation is
      // hidden.
      if(chatViewState.IsClose())
      {
        return;
      }

      if (isOpen)
      {
        Show();
      }
    }

    public void RefreshChat(IChat chat)
    {
      // Only a change to the chat bound here triggers a redraw, and only while the view is open.
      if(this.chat != chat || chatViewState.IsClose() )
      {
        return;
      }

      if (isOpen && HasChat(chat))
      {
        Show(false);
      }
    }

    public void ResetChat(IChat chat)
    {
      if(!HasChat(chat))
      {
        return;
      }

      Reset();
    }

    public void Hide()
    {
      isOpen = false;
      MySprite.Deactivate(gameObject);
    }

    public bool HasChat(IChat chat)
    {
      return this.chat == chat;
    }

    public void RefreshWhenMatchChat()
    {
      // Messages are cleared only for a bound match chat, and only when the player is not in an
      // online match.
      if (chat == null || !chat.IsMatchChat())
      {
        return;
      }

      if (sfsMediator.IamPlayingOnlineMatch())
      {
        return;
      }

      Reset();
    }

    public void ClearConversation()
    {
      Reset();
    }

    public void OnRemoveChatByUser()
    {
      // Removal waits for the confirmation callback, which hands the chat to chatZoneView.
      notificationPanelLauncher.Confirm(Trans.Chat.remove_chat_confirmation, OnRemoveChatConfirm);
    }

    public void OnRemoveChatConfirm()
    {
      chatZoneView.RemoveChat( chat );
    }

    private void RenderRemoveChatButton()
    {
      if(chat.IsPrivateChat()) {
        MySprite.Activate(removeChatButton.gameObject);
      } else {
        MySprite.Deactivate(removeChatButton.gameObject);
      }
    }

    private void RenderAddToFriendPanel()
    {
      MySprite.Activate(addFriendPanel);

      // Players[0] counts as the player who started the chat. For example, if the session player
      // is Players[0], the text names Players[1]; otherwise it names Players[0].
      if(HasSessionPlayerStartChat())
      {
        addFriendText.text = Trans.Vars(Trans.Chat.FRIENDS_REQUIRED_TO_CHAT_USER_STARTS, new Dictionary<string, string> {
          {"name", chat.Players[1].Username}
        });
      }
      else
      {
        addFriendText.text = Trans.Vars(Trans.Chat.FRIENDS_REQUIRED_TO_CHAT, new Dictionary<string, string>{
          { "name", chat.Players[0].Username }
        });
      }
    }

    private bool HasSessionPlayerStartChat()
    {
      return session.Player.IsMe( chat.Players[0] );
    }

    private void Reset()
    {
      // Each view is emptied and hidden but kept in the pool for reuse by CreateMessageView.
      messages.ForEach ( message =>
      {
        message.Reset();
      });

      table.Reposition();
      MoveScrollToTheEnd();
    }

    private void MoveScrollToTheEnd()
    {
      // A value of 1 places the scroll bar at its far end.
      scrollBar.value = 1;
    }

    private void SetBackgroundColor()
    {
      // The kinds are checked in this order, so a chat that reports more than one kind gets the
      // color of the first match. Notification chats share the fallback color.
      if (chat.IsMatchChat())
      {
        background.color = MySprite.IntColor(48, 164, 231, 230);        
      }
      else if(chat.IsNotificationChat())
      {
        background.color = MySprite.IntColor(65, 71, 82, 230);
      }
      else if (chat.IsPrivateChat())
      {
        background.color = MySprite.IntColor(153, 160, 173, 230);
      }
      else if (chat.IsPublicChat())
      {
        background.color = MySprite.IntColor(158, 206, 158, 230);
      }
      else
      {
        background.color = MySprite.IntColor(65, 71, 82, 230);
      }
    }

    private bool ValidateChat()
    {
      // Any chat that is not private is valid. A private chat is valid only when the other player
      // is a friend of the session player; otherwise Show opens the add-friend panel.
      if(!chat.IsPrivateChat())
      {
        return true;
      }

      var friend = FindTalkerInPrivateChat();
      return session.Player.IsFriend(friend);
    }

    private IPlayer FindTalkerInPrivateChat()
    {
      // Returns the first player who is not the session player, or null when there is none.
      return chat.Players.Find(playerNode =>
      {
        return !session.Player.IsMe(playerNode);
      });
    }

    private void RenderMessage(IChatMessage message)
    {
      var message_view = CreateMessageView();
      message_view.BindMessage(message, chat, session.Player);
    }

    private ChatMessageView CreateMessageView()
    {
      // An empty view is one whose message is null, as Reset leaves it. Empty views are reused
      // before any new clone is made.
      var found = messages.Find( message => message.IsEmpty());

      if(null != found)
      {
        return found;
      }

      var core = messageReference.gameObject;
      var newGameObject = Object.Instantiate(core);
      newGameObject.name = "Message_" + messages.Count;

      newGameObject.transform.parent = core.transform.parent;
      MySprite.setScaleXY(newGameObject, 1, 1, -1);
      MySprite.Activate(newGameObject);

      messages.Add(newGameObject.GetComponent<ChatMessageView>());

      // Keeps at most 100 views by destroying the oldest. For example, rendering 150 messages
      // after a Reset creates views for messages 1 to 100; each later clone then removes index 0,
      // leaving views for messages 51 to 150.
      if(messages.Count > 100)
      {
        var destroyed = messages[0];
        messages.Remove(destroyed);
        Object.Destroy(destroyed.gameObject);
      }

      // After trimming, the newly added view is still the last element.
      return messages[messages.Count - 1];
    }
  }

}
