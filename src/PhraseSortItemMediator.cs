/*
 * Mediator that initialises the sort row view on registration, which wires up its drag-end
 * handler.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class PhraseSortItemMediator : EventMediator {

	[Inject]
  public PhraseSortItemView view { get; set; }

  public override void OnRegister() {
    view.Init();
	}

	public override void OnRemove() {
	}

}
}
