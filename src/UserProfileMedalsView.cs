/*
 * Shows a player's monthly medals as a paged list, and swaps itself with the main profile object
 * while it is visible. Init builds a pool of row clones once and then hides the panel. ShowMedals
 * sorts and stores the list, resets to page 0 and renders it. PrevPage and NextPage move the
 * shared page index and re-render from that stored list, so ShowMedals must run first.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CoreNS
{

public class UserProfileMedalsView : View
{
	/// <summary>
	/// Page size. The row pool holds one more row than this.
	/// </summary>
	public const int MAX_RESULTS = 15;

	public GameObject userProfileGameObject;
	public UIScrollView scroll;
	public GameObject rowRef;
	public UIButton prevButton;
	public UIButton nextButton;
	public UIScrollBar scrollBar;
	public UIGrid grid;
	public UILabel title;

	[Inject]
	public IPlatformInfo platformInfo
	{
		get; 
		set;
	}

	private List<UserProfileMedalRowView> rows;
	private List<RankingMedal> medals;

	private int page;

	private List<string> monthsOfYear;

	public void Init()					
	{
		// Lowercase month names; a month's index in this list gives its order in the sort.
		monthsOfYear = new List<string>() {
			"january",
			"february",
			"march",
			"april",
			"may",
			"june",
			"july",
			"august",
			"september",
			"october",
			"november",
			"december"
		};

		MySprite.setY(gameObject, 0, -1);
		InitializeRows();
		Hide();
	}

	public void ShowMedals(List<RankingMedal> medals)				
	{
		if (platformInfo.IsMobile()) {
			MySprite.setX(scrollBar.gameObject, 5000, -1);
		}

		// Sorts the caller's list in place, ascending by year and then by month index. A month
		// name missing from monthsOfYear gets index -1, so it sorts before january of its year.
		medals.Sort(delegate(RankingMedal medalA, RankingMedal medalB) {
			if (medalA.year > medalB.year) {
				return 1;
			}

			if(medalA.year < medalB.year) {
				return -1;
			}

			int medalAMonth = monthsOfYear.IndexOf(medalA.month.ToLower());
			int medalBMonth = monthsOfYear.IndexOf(medalB.month.ToLower());

			if(medalAMonth > medalBMonth) {
				return 1;
			}

			if(medalAMonth < medalBMonth) {
				return -1;
			}

			return 0;
		});
		// After reversing, the list is newest first, e.g. 2020 march, then 2020 january, then 2019
		// december.
		medals.Reverse();

		this.title.text = Trans.UserProfile.monthly_medals + " (" + medals.Count + ")";

		page = 0;
		Active();
		this.medals = medals;
		this.Render(medals);
	}

	public void PrevPage()
	{
		page--;
		page = Math.Max(0, page);

		Render(medals);
	}

	public void NextPage()
	{
		page++;
		// Steps back when the new page would start past the end. With 20 medals, page 1 starts at
		// 15 and is kept, while page 2 starts at 30, which is over 20, so it reverts to page 1.
		if(page * MAX_RESULTS > medals.Count) {
			page--;
		}

		Render(medals);
	}

	public void Render(List<RankingMedal> medals)
	{
		HideAllRows();

		// Both bounds are clamped to the count, so a page past the end gives an empty slice. Page
		// 1 of 20 medals gives start 15 and end 20.
		var start = Math.Min(page * MAX_RESULTS, medals.Count);
		var end = Math.Min(start + MAX_RESULTS, medals.Count);

		List<RankingMedal> playersInPage = medals.GetRange(start, end - start);

		for (int i = 0; i < playersInPage.Count; i++) {
			UserProfileMedalRowView row = rows [i];
			MySprite.Activate(row.gameObject);
			row.Transparent(0);
			row.BindRankingMedal(playersInPage [i]);
			row.Opaque(0.2f);
		}

		// The nested defer runs the scroll reset only after the grid has repositioned, so the
		// reset sees the new layout.
		MyTimer.Defer(delegate() {
			grid.Reposition();
			MyTimer.Defer(delegate() {
				scroll.ResetPosition();
			});
		});

		if(page == 0) {
			MySprite.Deactivate(prevButton);
		}
		else {
			MySprite.Activate(prevButton);
		}

		if(end >= medals.Count) {
			MySprite.Deactivate(nextButton);
		}
		else {
			MySprite.Activate(nextButton);
		}
	}
		
	private void InitializeRows()
	{
		this.rows = new List<UserProfileMedalRowView>();

		// The inclusive bound makes MAX_RESULTS + 1 clones, each placed under the template's
		// parent; the template is then deactivated.
		for (int i = 0; i <= MAX_RESULTS; i++) {
			GameObject row = GameObject.Instantiate<GameObject>(this.rowRef);
			row.name = "Row " + i;
			row.transform.parent = this.rowRef.transform.parent;
			MySprite.setScaleXY(row, 1, 1, -1);
			MySprite.SetActive(row, false);

			UserProfileMedalRowView userProfileRowView = row.GetComponent<UserProfileMedalRowView>();
			userProfileRowView.Transparent(0);

			rows.Add(userProfileRowView);
		}

		MySprite.Deactivate(this.rowRef.gameObject);
	}

	/// <summary>
	/// Active and Deactive swap visibility between this panel and the profile object.
	/// </summary>
	private void Active()
	{
		MySprite.Activate(this.gameObject);
		MySprite.Deactivate(userProfileGameObject);
	}

	private void HideAllRows()
	{
		for(int i = 0; i < rows.Count; i++) {
			MySprite.Deactivate(rows[i].gameObject);
		}
	}

	public void Hide()
	{
		this.Deactive();
	}

	private void Deactive()
	{
		MySprite.Deactivate(this.gameObject);
		MySprite.Activate(this.userProfileGameObject);
	}

}
}
