/*
 * Command that holds an injected server mediator; its Run takes no action.
 */
using CoreNS;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace CoreNS {
public class RequestUserListCommand : RawCommand {
  [Inject]
  public ISmartfoxServerMediator sfsMediator {get; set;}

  public override void Run () {
  }
}
}
