/*
 * Mediator bound to a ChatMessageView whose register and remove hooks both do nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


namespace CoreNS
{
  public class ChatMessageMediator : EventMediator
  {
    [Inject]
    public ChatMessageView view { get; set; }

    public override void OnRegister()
    {
    }

    public override void OnRemove()
    {

    }
  }

}
