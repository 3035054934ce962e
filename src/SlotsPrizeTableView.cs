/*
 * A paged prize table that starts hidden. Open and Close both reset to page 1, and paging wraps in
 * both directions. Each page change hides all pages, updates the "n/total" label and the optional
 * jackpot label, then activates the current page.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS {

    public class SlotsPrizeTableView : View {

        [Inject] public SlotsViewContainer ViewContainer { get; set;}
        [Inject] public SlotsSharedStatus SharedStatus { get; set;}

        public List<UIWidget> pages;
        public UILabel pageLabel;
        public UILabel jackpotLabel;

        private int currentPage = 1;

        public void Init() {
            ViewContainer.PrizeTableView = this;
            MySprite.Deactivate(this);
        }

        public void Open() {
            currentPage = 1;
            ShowPage();
            MySprite.Activate(this);
        }

        public void Close() {
            currentPage = 1;
            MySprite.Deactivate(this);
        }

        /// <summary>
        /// Wraps past the last page back to the first, so page 3 of 3 goes to 1; PrevPage likewise
        /// wraps 1 to the last page.
        /// </summary>
        public void NextPage() {
            currentPage++;
            if(currentPage > pages.Count) currentPage = 1;
            ShowPage();
        }

        public void PrevPage() {
            currentPage--;
            if(currentPage < 1) currentPage = pages.Count;
            ShowPage();
        }

        private void ShowPage() {
            int pageIndex = currentPage - 1;
            pages.ForEach(page => {
                MySprite.Deactivate(page);
            });
            pageLabel.text = currentPage + "/" + pages.Count;
            if(jackpotLabel != null) {
                jackpotLabel.text = MyUtils.NumberToPoints(SharedStatus.Jackpot);
            }
            // An empty pages list makes this index fail.
            MySprite.Activate(pages[pageIndex]);
        }
    }
}
