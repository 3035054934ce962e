/*
 * Shows a list of online players in a scroll grid, using a pool of row clones. The pool is built
 * lazily by the first RenderLoading, which also shows the loader and hides every row. Render hides
 * the loader, fills one row per player, and then repositions the grid and resets the scroll
 * straight away. Render can hold at most as many players as the pool has rows, which is 21.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.pool.api;
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public class UsersOnlineGridView : View
	{
		public GameObject rowRef;
		public UIScrollView scroll;				
		public GameObject Loader;
		public UIScrollBar scrollBar;

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IOnlineChecker onlineChecker { get; set; }

		private List<UsersOnlineRowView> rows;

		[Inject]
		public IPlatformInfo platformInfo {
			get; 
			set; 
		}

		public void Init()
		{
			if(platformInfo.IsMobile()) {
				HideScrollBar();
			}
		}

		public void RenderLoading()
		{
			// Rows are built only here, so RenderLoading must run before a Render with a non-empty
			// list.
			if (this.rows == null) {
				InitializeRows();
			}

			ShowLoader();
			for (int i = 0; i <= 20; i++) {
				MySprite.SetActive(rows[i].gameObject, false);
			}
		}

		public void Render(List<IPlayer> players)
		{
			HideAll();
			HideLoader();

			for (var i = 0; i < players.Count; i++) 
			{
				var row = rows[i];
				MySprite.SetActive(row.gameObject, true);
				row.Transparent(0);
				row.BindUsersOnline(players[i], session.Player, onlineChecker);
				row.Opaque(0.2f);
			}

			// Unlike the medals view, the reposition and the scroll reset run at once rather than
			// deferred.
			GetComponent<UIGrid>().Reposition();
			scroll.ResetPosition();
		}

		private void HideAll()
		{
			try {
				// Hides rows 0 to 19. Any error, such as rows not yet built, is swallowed.
				for (int i = 0; i < 20; i++) {
					MySprite.SetActive(rows[i].gameObject, false);
				}
			} catch { }
		}

		private void InitializeRows()
		{
			this.rows = new List<UsersOnlineRowView>();
			// The inclusive bound creates 21 clones beside the template, which is then
			// deactivated.
			for (int i = 0; i <= 20; i++) {
				GameObject row = GameObject.Instantiate<GameObject>(this.rowRef);
				row.name = "Row " + i;
				row.transform.parent = this.rowRef.transform.parent;
				MySprite.setScaleXY(row, 1, 1, -1);
				MySprite.SetActive(row, false);
				UsersOnlineRowView userProfileRowView = row.GetComponent<UsersOnlineRowView>();
				userProfileRowView.Transparent(0);
				rows.Add(userProfileRowView);
			}
			MySprite.Deactivate(this.rowRef.gameObject);
		}

		private void ShowLoader()
		{
			MySprite.SetActive(Loader, true);	
		}

		private void HideLoader()
		{
			MySprite.SetActive(Loader, false);	
		}

		private void HideScrollBar()
		{
			// The scroll bar is moved far off to the side (x 5000) rather than disabled.
			MySprite.setX(scrollBar.gameObject, 5000, -1);
		}
	}
}
