/*
 * Mediator bound to a ChatNewZonePlayerView; both of its lifecycle hooks are empty.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
  public class ChatNewZonePlayerMediator : EventMediator
  {

    [Inject]
    public ChatNewZonePlayerView view { get; set; }

    public override void OnRegister()
    {
    }

    public override void OnRemove()
    {

    }
  }

}
