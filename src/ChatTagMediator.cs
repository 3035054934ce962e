/*
 * Ties dispatcher events to the chat tag. CHAT_CHANGE refreshes the tag shortly after on a timer,
 * and a received private message sets the browser title to a translated notice naming its sender.
 * Connection loss calls SetSmallCollider on the view. Init runs at registration, and the listeners
 * are removed in OnRemove.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
  public class ChatTagMediator : EventMediator
  {

    [Inject]
    public ChatTagView view { get; set; }

    [Inject]
    public INotificationPanelLauncher notificationPanelLauncher { get; set; }

    public override void OnRegister()
    {
      view.Init();
      dispatcher.AddListener("CHAT_CHANGE", OnChatContainerChange);
      dispatcher.AddListener("CHAT_PRIVATE_MESSAGE_RECEIVED", OnChatPrivateReceive);
      dispatcher.AddListener("ON_CONNECTION_LOST", Deactivate);
    }

    public override void OnRemove()
    {
      dispatcher.RemoveListener("CHAT_CHANGE", OnChatContainerChange);
      dispatcher.RemoveListener("CHAT_PRIVATE_MESSAGE_RECEIVED", OnChatPrivateReceive);
      dispatcher.RemoveListener("ON_CONNECTION_LOST", Deactivate);
    }

    private void OnChatContainerChange(IEvent evt)
    {
      MyTimer.setTimeout(() => {
        view.RefreshTag();
      }, 50, false);
    }

    private void OnChatPrivateReceive(IEvent evt)
    {
      // CHAT_PRIVATE_MESSAGE_RECEIVED must carry an IChatMessage as data, or this cast throws.
      var message = (IChatMessage)evt.data;
      var title = Trans.Vars(Trans.Chat.private_chat_notification, new Dictionary<string, string>{
        {"username", message.Sender.Username}
      });

      notificationPanelLauncher.BrowserTitle(title);
    }

    private void Deactivate(IEvent evt)
    {
      view.SetSmallCollider();
    }
  }

}
