/*
 * Mediator that calls Init on its ChatNewZoneView when registered and does nothing on removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatNewZoneMediator : EventMediator
  {

    [Inject]
    public ChatNewZoneView view { get; set; }

    public override void OnRegister()
    {
      view.Init();
    }

    public override void OnRemove()
    {

    }
  }

}
