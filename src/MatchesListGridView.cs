/*
 * Keeps a pool of eleven row views cloned from one template row and shows one row per match inside
 * an NGUI grid and scroll view. RenderLoading builds the pool on first use, hides the rows and
 * shows a loader that hides itself after a timeout. Render then hides every row, binds the first
 * matches.Count rows and lays out the grid again. Render relies on the pool that RenderLoading
 * creates, so RenderLoading must run first.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
    public class MatchesListGridView : View
    {
        public GameObject rowRef;
        public UIScrollView scroll;
        public GameObject Loader;
        public UIScrollBar scrollBar;

        private List<MatchesListRowView> rows;
        /// <summary>
        /// Handle of the loader's pending timeout; -1 until a timeout is set.
        /// </summary>
        private int loaderTimer = -1;

        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IPlatformInfo platformInfo { get; set; }
        [Inject]
        public IOnlineChecker onlineChecker { get; set; }

        public void Init()
        {
            if(platformInfo.IsMobile())
            {
                HideScrollBar();
            }
        }

        public void RenderLoading()
        {
            if(rows == null)
            {
                InitializeRows();
            }
            ShowLoader();
            for(var i=0; i<=10;i++)
            {
                MySprite.SetActive(rows[i].gameObject, false);
            }
        }

        /// <summary>
        /// Row i shows matches[i], so matches can hold at most eleven entries, the size of the
        /// pool.
        /// </summary>
        public void Render(List<IMatchInfo> matches, System.DateTime datetime)
        {
            HideAll();
            HideLoader();
            {
                for (var i = 0; i < matches.Count; i++)
                {
                    var row = rows[i];
                    MySprite.SetActive(row.gameObject, true);
                    var match = matches[i];
                    row.BindMatch(match, datetime);
                }
            }
            // Reposition lays out the grid again after the rows' active states change, and
            // ResetPosition moves the scroll view back to its start.
            GetComponent<UIGrid>().Reposition();
            scroll.ResetPosition();
        }

        void HideAll()
        {
            // Hides rows 0 to 10.
            for (var i = 0; i <= 10; i++)
            {
                MySprite.SetActive(rows[i].gameObject, false);
            }
        }

        void InitializeRows()
        {
            rows = new List<MatchesListRowView>();
            for (var i = 0; i <= 10; i++)
            {
                // Each clone is parented under the template's parent so the grid lays it out with
                // the others, and it starts inactive.
                GameObject copy = GameObject.Instantiate(rowRef);
                copy.name = "Row " + i;
                copy.transform.parent = rowRef.transform.parent;
                MySprite.setScaleXY(copy, 1f, 1f, -1);
                MySprite.SetActive(copy, false);
                var row = copy.GetComponent<MatchesListRowView>();
                rows.Add(row);
            }
            MySprite.Deactivate(rowRef.gameObject);
        }

        void ShowLoader()
        {
            MySprite.SetActive(Loader, true);
            // Clearing the previous timeout first stops an older timer from hiding a newer loader
            // early when this is called again.
            MyTimer.clearTimeout(loaderTimer);
            loaderTimer = MyTimer.setTimeout(new BasicDelegate(() =>
            {
                HideLoader();
            }), 2500, persistent: false);
        }
        void HideLoader()
        {
            MyTimer.clearTimeout(loaderTimer);
            MySprite.SetActive(Loader, false);
        }

        void HideScrollBar()
        {
            if (null != scrollBar)
            {
                // Moves the scroll bar far to the side instead of deactivating it.
                MySprite.setX(scrollBar.gameObject, 5000, -1);
            }
        }



    }
}
