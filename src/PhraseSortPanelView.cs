/*
 * Lists the active phrases in sorted order as reusable rows, and saves the grid's order whenever a
 * row asks. Saving is debounced: each request snapshots the current child order and restarts one
 * shared timer, so only the last request in a burst reaches the session.
 */
using CoreNS;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.injector.api;

namespace CoreNS {
public class PhraseSortPanelView : ContextEventView {
	public const string RESOURCES_NAME = "Shop/Phrase Sort Panel";

  private const int TIMEOUT_DEBOUNCE = 1000;

	public UIGrid grid;

	public UIScrollView scroll;

  public PhraseSortItemView itemReference;
  
  [Inject]
  public IPhraseManager phraseManager {get; set;}
	
  [Inject]
  public ISession session {get; set;}

  private int timeOutId = -1;

	List<PhraseSortItemView> items;

	public void Init() {
    items = new List<PhraseSortItemView>();
    Render();
  }

  /// <summary>
  /// Example: three drag-ends within TIMEOUT_DEBOUNCE clear the first two timers, so only the third
  /// snapshot is saved. A failing save is logged, not thrown.
  /// </summary>
  public void OnReposition() {
	
    MyTimer.clearTimeout(this.timeOutId);
    var sortedPhrases = new List<IPhrase>();
    grid.GetChildList().ForEach(child => {
    sortedPhrases.Add(child.GetComponent<PhraseSortItemView>().Phrase);
    });
		timeOutId = MyTimer.setTimeout(()=>{
      try {
        session.SaveSortedPhrases(sortedPhrases);
      }
      catch (System.Exception e) {
        Debug.LogException(e);
      }
    }, TIMEOUT_DEBOUNCE);
	}

  private void Render() {
    var index = 0;
    // Hiding every pooled row first keeps surplus rows from an earlier, longer list out of view.
    HideAll();

    phraseManager.GetSortActivePhrases().ForEach(phrase => {
      GetPhraseView(index).BindPhrase(phrase);
      MySprite.Activate(GetPhraseView(index).gameObject);
      index++;
    });

    MySprite.Deactivate(itemReference.gameObject);
    MyTimer.Defer(() => {
      try {
        grid.Reposition();
        scroll.ResetPosition();
      }
      catch {}
    });
  }

  private void HideAll() {
    items.ForEach(item => {
      MySprite.Deactivate(item.gameObject);
    });
  }

  /// <summary>
  /// Reuses the row at this index when one exists, or clones a new one. Rows stack downward because
  /// y is set to -index.
  /// </summary>
  private PhraseSortItemView GetPhraseView(int index) {
    PhraseSortItemView item;
    if (items.Count > index) {
      item = items[index];
    }
    else {
      item = CreatePhraseView();
    }
    MySprite.setY(item.gameObject, -index);
    return item;
  }

  private PhraseSortItemView CreatePhraseView()
  {
    var originalGameObject = itemReference.gameObject;
    var clone = (GameObject)Instantiate(originalGameObject);
    clone.name = "Phrase Sort " + items.Count;
    clone.transform.parent = originalGameObject.transform.parent;
    MySprite.setScaleXY(clone, 1f, 1f, -1);
    MySprite.SetActive(clone, true);
    items.Add(clone.GetComponent<PhraseSortItemView>());
    return items[items.Count - 1];
  }
}
}
