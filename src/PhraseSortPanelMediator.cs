/*
 * Mediator that runs the sort panel view's Init on registration, which builds the row list.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class PhraseSortPanelMediator : EventMediator {

	[Inject]
  public PhraseSortPanelView view { get; set; }

  public override void OnRegister() {
    view.Init();
	}

	public override void OnRemove() {
	}

}
}
