/*
 * A row in the phrase sort list. It shows a translated phrase with a Show or Hide toggle. Any
 * activation change or finished drag asks the owning sort panel to save the order the grid now
 * shows.
 */
using UnityEngine;
using CoreNS;
using strange.extensions.mediation.impl;

namespace CoreNS {
public class PhraseSortItemView : EventView {

  public UILabel text;

  public UIButton ShowButton;

  public UIButton HideButton;

  public IPhrase Phrase {get; set; }

	public PhraseSortPanelView sortPanelView;

  public void Init() {
		UIEventListener.Get(gameObject).onDragEnd = OndragEnd;
	}

  public void BindPhrase(IPhrase phrase) {
    this.Phrase = phrase;
    Render();
  }

  /// <summary>
  /// Active phrases show the Hide button and inactive ones the Show button; each branch shows
  /// exactly one of the two.
  /// </summary>
  private void Render() {
    text.text = Trans.Get("Phrases/" + this.Phrase.Name);
    if (this.Phrase.IsActive()) {
      ActiveHideButton();
    }
    else {
      ActiveShowButton();
    }
  }

  public void ActivatePhrase() {
    this.Phrase.Activate();
    Render();
    this.sortPanelView.OnReposition();
  }

  public void DeactivatePhrase() {
    this.Phrase.Deactivate();
    Render();
    this.sortPanelView.OnReposition();
  }

  public void  OndragEnd(GameObject gameObject) {
		this.sortPanelView.OnReposition();
	}  

 private void ActiveShowButton() {
    MySprite.Activate(ShowButton.gameObject);
    MySprite.Deactivate(HideButton.gameObject);
  }

  private void ActiveHideButton() {
    MySprite.Deactivate(ShowButton.gameObject);
    MySprite.Activate(HideButton.gameObject);
  }
}
}
