/*
 * Links the phrase panel view to the context dispatcher, so that purchase results and phrase
 * changes become calls on the view. The view initialises only after its listeners are in place.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class PhrasePanelMediator : EventMediator {

	[Inject]
  public PhrasePanelView view { get; set; }

  public override void OnRegister() {
    dispatcher.AddListener("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
    dispatcher.AddListener("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
    dispatcher.AddListener("ON_CHANGE_PHRASE", OnChangePhrase);
    view.Init();
	}

	/// <summary>
	/// Removes the same three handlers, so a removed panel receives no later purchase or phrase
	/// events.
	/// </summary>
	public override void OnRemove() {
    dispatcher.RemoveListener("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
    dispatcher.RemoveListener("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
    dispatcher.RemoveListener("ON_CHANGE_PHRASE", OnChangePhrase);
	}
  
  private void OnSuccessPurchase(IEvent evt)
  {
    view.OnPurchaseSuccess();
  }

  private void OnErrorPurchase(IEvent evt)
  {
    view.OnPurchaseError();
  }

  private void OnChangePhrase(IEvent evt)
  {
    view.Refresh();
  }

}
}
