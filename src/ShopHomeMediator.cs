/*
 * Mediator that calls the shop home view's Init on registration, laying out its grid and titles.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class ShopHomeMediator : EventMediator {

	[Inject]
  public ShopHomeView view { get; set; }

  public override void OnRegister() {
    view.Init();
	}

	public override void OnRemove() {
	}

}
}
