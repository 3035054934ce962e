/*
 * Phrase shop panel. On Init it clones one item view per phrase set from a template row, lays the
 * rows out and makes sure some set is active. Buying wraps the set in a cart and dispatches
 * CHECKOUT_CART. The mediator feeds the result back to OnPurchaseSuccess or OnPurchaseError, and
 * both read the pending set that BuyPhrase stored.
 */
using CoreNS;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.injector.api;

namespace CoreNS {
public class PhrasePanelView : ContextEventView {
	public const string RESOURCES_NAME = "Shop/Chat Shop Panel";

	public UIGrid grid;

	public UIScrollView scroll;

  public PhraseItemView itemReference;
  
  [Inject]
  public ISceneController sceneController {get; set;}

  [Inject]
  public IPhraseManager phraseManager {get; set;}

  [Inject]
  public IProductManager productManager {get; set;}

  [Inject]
  public ISession session {get; set;}

  [Inject]
  public ILoaderPanelLauncher loaderPanelLauncher {get; set;}

  [Inject]
  public INotificationPanelLauncher notificationPanelLauncher {get; set;}

  [Inject]
  public IPanelLoader panelLoader {get; set;}

	/// <summary>
	/// Created in Init, so Refresh and CreatePhraseView need Init to have run first.
	/// </summary>
	List<PhraseItemView> items;

  /// <summary>
  /// Kept between BuyPhrase and the purchase result, and cleared on either outcome.
  /// </summary>
  private IPhraseSet phraseToPurchase;

  [Inject]
  public LiveRegisterLauncher liveRegisterLauncher { get; set; }

	public void Init() {
    items = new List<PhraseItemView>();
    Render();
    ForceAtleastOnePhraseActive();
    scroll.ResetPosition();
  }

  public void ShowSortPhrases() {
    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel(PhraseSortPanelView.RESOURCES_NAME);
    GameObject panel = panelLoader.Go(model, false);
  }

  public void ShowBuyCoins() {
    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Chip Shop Panel");
    GameObject panel = panelLoader.Go(model, false);
  }

  public void ShowBuyVip() {
    DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
    GameObject panel = panelLoader.Go(model, false);
  }

  public void Refresh() {
		items.ForEach(item => {
      item.Render();
    });
  }

  public void BuyPhrase(IPhraseSet phrase)
  {
    phraseToPurchase = phrase;
    List<IProduct> products = new List<IProduct>();
    products.Add(phrase);
    ICart cart = Cart.Create(products);
    contextDispatcher.Dispatch("CHECKOUT_CART", cart);
  }

  /// <summary>
  /// Activates the set that was just bought, then re-renders every row so each row's buttons follow
  /// the new state.
  /// </summary>
  public void OnPurchaseSuccess()
  {
    loaderPanelLauncher.Hide();
    notificationPanelLauncher.Toast(Trans.Shop.SUCCESS_PURCHASE);

    if (phraseToPurchase != null) {
      phraseManager.ActivatePhraseSet(phraseToPurchase);
      this.phraseToPurchase = null;
    }

    Refresh();
  }

  public void OnPurchaseError()
  {
    this.phraseToPurchase = null;
    loaderPanelLauncher.Hide();
    notificationPanelLauncher.Toast(Trans.Shop.ERROR_PURCHASE);
  }

  private void ForceAtleastOnePhraseActive() {
    phraseManager.GetSortActivePhrases();
  }

  private void Render() {
    phraseManager.FindAllSets().ForEach(phrase => {
      var itemView = CreatePhraseView();
      itemView.BindPhrase(phrase);
    });

    // The template row is hidden so that only its clones show in the grid.
    MySprite.Deactivate(itemReference.gameObject);
    this.grid.Reposition();
    this.scroll.ResetPosition();

    // A deferred check runs after the rows exist and activates the first set when none is active.
    // Indexing [0] needs at least one set.
    MyTimer.Defer(() => {
      if (phraseManager.FindActivedSets().Count == 0) {
        phraseManager.ActivatePhraseSet(phraseManager.FindAllSets()[0]);
      }
    });
  }

  /// <summary>
  /// Clones the template under the same parent and assigns the row's dependencies directly, because
  /// the row's properties carry no Inject attribute. Names start at "Phrase 0" because items.Count
  /// is read before the add.
  /// </summary>
  private PhraseItemView CreatePhraseView()
  {
    var originalGameObject = itemReference.gameObject;
    var clone = (GameObject)Instantiate(originalGameObject);
    clone.name = "Phrase " + items.Count;
    clone.transform.parent = originalGameObject.transform.parent;
    MySprite.setScaleXY(clone, 1f, 1f, -1);
    MySprite.SetActive(clone, true);
    clone.GetComponent<PhraseItemView>().session = session;
    clone.GetComponent<PhraseItemView>().phraseManager = phraseManager;
    clone.GetComponent<PhraseItemView>().productManager = productManager;
    clone.GetComponent<PhraseItemView>().phrasePanelView = this;
    items.Add(clone.GetComponent<PhraseItemView>());
    return items[items.Count - 1];
  }
}
}
