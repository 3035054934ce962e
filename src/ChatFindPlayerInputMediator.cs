/*
 * Mediator whose only work is calling Init on its ChatFindPlayerInputView when registered; removal
 * does nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatFindPlayerInputMediator : EventMediator
  {

    [Inject]
    public ChatFindPlayerInputView view { get; set; }

    public override void OnRegister()
    {
      view.Init();
    }

    public override void OnRemove()
    {

    }
  }

}
