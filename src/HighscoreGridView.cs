/*
 * Keeps a pool of 21 highscore rows cloned from a template row, shows a loader while a page is
 * fetched, then fills one row per entry and lays out the grid. Rows are created by the first
 * RenderLoading (or Init), so RenderLoading must run before Render or Reset. When the page was not
 * requested from the top, the scroll bar is moved so the session player's row sits near the
 * middle.
 */
namespace CoreNS
{
	using System;
	using System.Collections.Generic;
	using strange.extensions.mediation.impl;
	using UnityEngine;

	public class HighscoreGridView : View
	{
		public GameObject rowRef;
		public UIScrollView scroll;
		public GameObject Loader;
		public UIScrollBar scrollBar;

		private List<HighscoreRowView> rows;

		private void Init()
		{
			if(platfomInfo.IsMobile())
			{
				HideScrollBar();
			}

			InitializeRows();
		}

		#region BEHAVIOR METHODS
		public void RenderLoading()
		{
			if(rows == null)
			{
				InitializeRows();
			}
			ShowLoader();
			for(int i = 0; i <= 20; i ++)
			{
				MySprite.SetActive(rows[i].gameObject, false);
			}
		}

		public void Reset()
		{
			rows.ForEach(delegate(HighscoreRowView row){
				row.Reset();
			});
		}

		public void Render(List<IHighscore> highscores, bool requestedTop, string highscoreMode)
		{
			HideAll();
			HideLoader();

			// Each entry takes the row at the same index, so a page can hold at most 21 entries.
			for(int i = 0; i < highscores.Count; i++)
			{
				HighscoreRowView row = rows[i];
				MySprite.SetActive(row.gameObject, true);
				row.BindHighscore(highscores[i], session.Player, onlineChecker, highscoreMode);
			}

			GetComponent<UIGrid>().Reposition();
			scroll.ResetPosition();

			if(!requestedTop)
			{
				CenterScrollOnSessionPlayer(highscores);
			}
			else
			{
				scroll.ResetPosition();
			}
		}

		private void CenterScrollOnSessionPlayer(List<IHighscore> highscores)
		{
			var myPlayerIndex = highscores.FindIndex(delegate(IHighscore highscore){
				return session.Player.IsMe(highscore.Player);
			});

			// Example with 20 entries and the player at index 10: maxIndex is 14, halfValue is
			// 1+10-3 = 8, and the bar is set to 8/14, about 0.57. An index of 3 or lower, 17 or
			// higher, or -1 (not found) leaves the position that Render reset.
			var totalHighscores = 6;
			var maxIndex = highscores.Count - totalHighscores;

			var halfValue = (Math.Max(0,1+myPlayerIndex-totalHighscores/2));
			var halfPercent = (float) halfValue / maxIndex;

			if(myPlayerIndex == -1 || myPlayerIndex <= totalHighscores/2 || myPlayerIndex >= highscores.Count - totalHighscores/2)
			{
				return;
			}

			scrollBar.value = Math.Max(0f, Math.Min(1f, halfPercent));
		}

		private void HideAll()
		{
			for(int i = 0; i < 20; i ++)
			{
				MySprite.SetActive(rows[i].gameObject, false);
			}
		}

		private void InitializeRows()
		{
			rows = new List<HighscoreRowView>();
			for(int i = 0; i <= 20; i ++)
			{
				var row = Instantiate(rowRef) as GameObject;
				row.name = "Row " + i;
				row.transform.parent = rowRef.transform.parent;
				row.setScaleXY(1,1, -1);
				MySprite.SetActive(row.gameObject, false);
				rows.Add(row.GetComponent<HighscoreRowView>());
			}

			MySprite.SetActive(rowRef.gameObject, false);
		}

		private void ShowLoader()
		{
			MySprite.SetActive(this.Loader, true);
		}

		private void HideLoader()
		{
			MySprite.SetActive(this.Loader, false);
		}

		private void HideScrollBar()
		{
			// Moves the bar to x 5000 instead of deactivating the object.
			scrollBar.gameObject.setX(5000);
		}

		#endregion

		#region INJECTS
		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IOnlineChecker onlineChecker {get;set;}

		[Inject]
		public IPlatformInfo platfomInfo {get;set;}
		#endregion
	}
}
