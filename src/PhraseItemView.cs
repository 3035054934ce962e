/*
 * One row of the phrase shop. It holds a phrase set, fills its title and phrase labels with
 * translated text, and after hiding all four buttons shows one of them based on the set's and the
 * player's state. The panel that clones it assigns its session, managers and panel reference, and
 * purchases go back through that panel.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class PhraseItemView : EventView {

  public UIButton buyButton;
  public UIButton useButton;

  public UIButton vipButton;

  public UIButton selectedButton;

  public UILabel title;

  public UILabel coinAmountLabel;
  
  public UILabel[] phrases;

  public ISession session {get; set;}

  public IPhraseManager phraseManager {get; set;}

  public PhrasePanelView phrasePanelView {get; set;}

  public IProductManager productManager {get; set;}

  private IPhraseSet phraseSet;

  public void Init() {}

  /// <summary>
  /// Binding re-renders at once; Render returns early until a set has been bound.
  /// </summary>
  public void BindPhrase(IPhraseSet phraseSet) {
    this.phraseSet = phraseSet;
    Render();
  }

  /// <summary>
  /// The set is activated only when the product manager reports it as activable.
  /// </summary>
  public void ActivatePhrase() {
    if (productManager.IsProductActivable(phraseSet)) {
      phraseManager.ActivatePhraseSet(this.phraseSet);
    }
  }

  public void BuyPhrase() {
    phrasePanelView.BuyPhrase(this.phraseSet);
  }

  /// <summary>
  /// Returns without changes while the sorted active list is empty.
  /// </summary>
  public void DeactivatePhrase() {
    if (phraseManager.GetSortActivePhrases().Count == 0)
    {
      return;
    }
    phraseManager.DeactivatePhraseSet(this.phraseSet);
  }


  public void Render() {
    if (this.phraseSet == null) {
      return;
    }

    ResolveShowButtons();
    RenderTitle();
    RenderPhrases();
  }

  private void RenderPhrases() {
    // The loop runs over the set's phrases, so the phrases array needs at least that many labels
    // or indexing throws.
    for (int i = 0; i < phraseSet.Phrases.Count; i++) {
      phrases[i].text = GetPhraseText(phraseSet.Phrases[i]);
    }
  }

  private void RenderTitle() {
    title.text = GetTitle();
  }

  private void HideAllButtons() {
    MySprite.Deactivate(buyButton.gameObject);
    MySprite.Deactivate(useButton.gameObject);
    MySprite.Deactivate(vipButton.gameObject);
    MySprite.Deactivate(selectedButton.gameObject);
  }

  private void ShowBuyButton() {
    MySprite.Activate(buyButton.gameObject);
    this.coinAmountLabel.text = phraseSet.Cost().ToString();
  }

  private void ShowUseButton() {
    MySprite.Activate(useButton.gameObject);
  }

  private void ShowVipButton() {
    MySprite.Activate(vipButton.gameObject);
  }

  private void ShowSelectedButton() {
    MySprite.Activate(selectedButton.gameObject);
  }

  private string GetTitle() {
    return Trans.Get("Phrases/" + this.phraseSet.Name + "_title");
  }

  private string GetPhraseText(IPhrase phrase) {
    return Trans.Get("Phrases/" + phrase.Name);
  }
  
  /// <summary>
  /// Priority runs top to bottom. An active set shows Selected. Otherwise premium players get Use
  /// for any set. VIP sets give Use to VIP players and the VIP button to everyone else. Free or
  /// bought sets give Use, and only what remains shows Buy with its cost. Example: a paid,
  /// unbought, non-VIP set for a non-premium player falls through to Buy.
  /// </summary>
  private void ResolveShowButtons() {
    HideAllButtons();
    
    if (phraseSet.IsActived()) {
      ShowSelectedButton();
    }
    else if (session.Player.IsPremium()) {
      ShowUseButton();
    }
    else if (phraseSet.IsVipProduct() && session.Player.IsVip()) {
      ShowUseButton();
    }
    else if (phraseSet.IsVipProduct() && !session.Player.IsVip()) {
      ShowVipButton();
    }
    else if (phraseSet.IsFree()) {
      ShowUseButton();
    }
    else if (!phraseSet.IsFree() && phraseSet.IsBuyed()) {
      ShowUseButton();
    }
    else {
      ShowBuyButton();
    }
  }
}
}
