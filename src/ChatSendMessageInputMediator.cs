/*
 * Mediator that calls Init on its ChatSendMessageInputView at registration, which leaves the bar
 * hidden and disabled.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatSendMessageInputMediator : EventMediator
  {

    [Inject]
    public ChatSendMessageInputView view { get; set; }

    public override void OnRegister()
    {
      view.Init();
    }

    public override void OnRemove()
    {

    }
  }

}
