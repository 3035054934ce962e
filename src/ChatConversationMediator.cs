/*
 * Connects dispatcher events to a ChatConversationView. Opening a chat and friend add or remove
 * requests redraw an open conversation, and CHAT_CHANGE redraws only the conversation bound to the
 * changed chat. A user leaving a room clears a match conversation, and logout or connection loss
 * clear the messages. Listeners are added in OnRegister and the same pairs are removed in
 * OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
  public class ChatConversationMediator : EventMediator
  {
    [Inject]
    public ChatConversationView view { get; set; }

    public override void OnRegister()
    {
      // Init is scheduled through MyTimer.setTimeout instead of being called in place.
      MyTimer.setTimeout(() =>
      {
        this.view.Init();
      }, 1, true);

      dispatcher.AddListener("ON_OPENING_CHAT", RefreshView);
      dispatcher.AddListener("CHAT_CHANGE", RefreshChatView);

      dispatcher.AddListener("REQUEST_ADD_FRIENDS", RefreshView);
      dispatcher.AddListener("REQUEST_REMOVE_FRIENDS", RefreshView);

      dispatcher.AddListener("ON_USER_DISCONNECT_ROOM", RefreshMatchConversation);

      dispatcher.AddListener("LOGOUT", OnLogout);
      dispatcher.AddListener("ON_CONNECTION_LOST", OnLogout);
    }

    public override void OnRemove()
    {
      // Any exception thrown while removing listeners is caught and ignored, and the removals
      // after it are skipped.
      try
      {
        dispatcher.RemoveListener("ON_USER_DISCONNECT_ROOM", RefreshMatchConversation);

        dispatcher.RemoveListener("ON_OPENING_CHAT", RefreshView);
        dispatcher.RemoveListener("CHAT_CHANGE", RefreshChatView);

        dispatcher.RemoveListener("REQUEST_ADD_FRIENDS", RefreshView);
        dispatcher.RemoveListener("REQUEST_REMOVE_FRIENDS", RefreshView);

        dispatcher.RemoveListener("LOGOUT", OnLogout);
        dispatcher.RemoveListener("ON_CONNECTION_LOST", OnLogout);
      }
      catch (System.Exception) {
        
      }
    }

    private void RefreshChatView(IEvent evt)
    {
      // CHAT_CHANGE must carry an IChat as data, because any other type makes this cast throw.
      var chat = (IChat)evt.data;
      view.RefreshChat(chat);
    }

    private void RefreshView(IEvent evt)
    {
      view.RefreshWhenOpen();
    }

    private void RefreshMatchConversation(IEvent evt)
    {
      view.RefreshWhenMatchChat();
    }

    private void OnLogout(IEvent evt)
    {
      view.ClearConversation();
    }
  }

}
