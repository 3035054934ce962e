/*
 * After a match, shows a six-row window of a leaderboard and lets the player cycle through the
 * total, month, country and friends rankings. When IamRegisteredGuest is false, Init first
 * requests the player's ranking snapshot. Its callback stores the snapshot and starts loading the
 * total ranking. Each later response centers the window on the player and, 800 ms later, shows how
 * many places were gained against that snapshot. Registered guests skip the snapshot, lose the
 * next and previous buttons, and see the first entries of the total ranking.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System;

namespace CoreNS
{
	public class RankingMatchSummaryInfoView : View
	{
		public const string TOTAL_RANKING = "TOTAL_RANKING";
		public const string MONTH_RANKING = "MONTH_RANKING";
		public const string COUNTRY_RANKING = "COUNTRY_RANKING";
		public const string FRIENDS_RANKING = "FRIENDS_RANKING";

		public UILabel RankingTitle;
		public UILabel LevelTitle;
		public UIButton nextButton;
		public UIButton prevButton;
		public GameObject Loader;
		public RankingRowMatchSummaryInfoView Row1;
		public RankingRowMatchSummaryInfoView Row2;
		public RankingRowMatchSummaryInfoView Row3;
		public RankingRowMatchSummaryInfoView Row4;
		public RankingRowMatchSummaryInfoView Row5;
		public RankingRowMatchSummaryInfoView Row6;

		[Inject]
		public IHighscoreProvider highscoreProvider { get; set; }
		[Inject]
		public ISession session { get; set; }

		private IUserRanking initialRanking;
		/// <summary>
		/// Empty until the first load, so ChangeNextRanking and ChangePrevRanking do nothing before
		/// then.
		/// </summary>
		private string currentRanking = string.Empty;
		/// <summary>
		/// The three tweens are kept so that a new "+N" animation can cancel the previous one's
		/// tweens.
		/// </summary>
		private LTDescr tweenMoveY;
		private LTDescr tweenScaleX;
		private LTDescr tweenScaleY;
		/// <summary>
		/// Holds either the 800 ms delay before RenderPositionEarned or the 3500 ms hide timer.
		/// HideAllRows clears it so a pending effect cannot land on rows of another ranking.
		/// </summary>
		private int renderPositionEarnedId = -1;
		
		public void Init() {
			HideLoader();
			HideAllRows();
			// Non-guests start animating only when the snapshot arrives, through levelCallback.
			if (!this.session.Player.IamRegisteredGuest()) {
				RequestLevel();
			}

			if (this.session.Player.IamRegisteredGuest()) {
				MySprite.Deactivate(this.nextButton);
				MySprite.Deactivate(this.prevButton);
				// Guests start on the next deferral, and StartAnimation defers once more before
				// loading.
				MyTimer.Defer(() => {
					StartAnimation();
				});
			}
		}

		public void StartAnimation() {
			MyTimer.Defer(() => {
				LoadRanking(TOTAL_RANKING);
			});
		}
		
		/// <summary>
		/// Cycles total → month → country → friends → total. ChangePrevRanking walks the same ring
		/// backwards.
		/// </summary>
		public void ChangeNextRanking() {
			if (this.currentRanking.Equals(TOTAL_RANKING)) {
				LoadRanking(MONTH_RANKING);
			}
			else if (this.currentRanking.Equals(MONTH_RANKING)) {
				LoadRanking(COUNTRY_RANKING);
			}
			else if (this.currentRanking.Equals(COUNTRY_RANKING)) {
				LoadRanking(FRIENDS_RANKING);
			}
			else if (this.currentRanking.Equals(FRIENDS_RANKING)) {
				LoadRanking(TOTAL_RANKING);
			}
		}
		
		public void ChangePrevRanking() {
			if (this.currentRanking.Equals(TOTAL_RANKING)) {
				LoadRanking(FRIENDS_RANKING);
			}
			else if (this.currentRanking.Equals(MONTH_RANKING)) {
				LoadRanking(TOTAL_RANKING);
			}
			else if (this.currentRanking.Equals(COUNTRY_RANKING)) {
				LoadRanking(MONTH_RANKING);
			}
			else if (this.currentRanking.Equals(FRIENDS_RANKING)) {
				LoadRanking(COUNTRY_RANKING);
			}
		}

		private void RequestLevel() {
			// The provider buffer is cleared before every request, both here and in LoadRanking.
			highscoreProvider.ClearBuffer();
			this.highscoreProvider.RequestRanking(this.session.Player, this.levelCallback);
		}
		
		private void levelCallback(IUserRanking highscore) {
			// RenderPositionEarned reads this snapshot, so the first ranking load for non-guests
			// waits for it.
			this.initialRanking = highscore;
			StartAnimation();
		}
		
		/// <summary>
		/// Shows "+N" on the player's row when the new position number is smaller than the stored
		/// one; zero or negative differences show nothing.
		/// </summary>
		private void RenderPositionEarned(long newPosition, RankingRowMatchSummaryInfoView row) {
			// Guests never requested a snapshot, so they stop here before initialRanking is read.
			if (this.session.Player.IamRegisteredGuest()) {
				return;
			}
			// The old position is taken from the snapshot for the ranking now shown. For example,
			// an old position of 120 and a new one of 115 give a diff of 5, which shows as "+5".
			long oldPosition = 0;
			if (this.currentRanking.Equals(TOTAL_RANKING)) {
				oldPosition = this.initialRanking.TotalRanking;
			}
			else if (this.currentRanking.Equals(MONTH_RANKING)) {
				oldPosition = this.initialRanking.MonthRanking;
			}
			else if (this.currentRanking.Equals(COUNTRY_RANKING)) {
				oldPosition = this.initialRanking.CountryRanking;
			}
			else if (this.currentRanking.Equals(FRIENDS_RANKING)) {
				oldPosition = this.initialRanking.FriendsRanking;
			}
			long diff = oldPosition - newPosition;
			if (diff <= 0) {
				return;
			}
			float currentY = MySprite.getY(row) + 40;
			// Earlier tweens are cancelled so fast switching does not leave two animations on the
			// label.
			if (tweenMoveY != null) {
				LeanTween.cancel(tweenMoveY.id);
			}
			if (tweenScaleX != null) {
				LeanTween.cancel(tweenScaleX.id);
			}
			if (tweenScaleY != null) {
				LeanTween.cancel(tweenScaleY.id);
			}
			MySprite.SetActive(row.rankingEarned.gameObject, true);
			// The label grows from 0.1 to full scale over 0.5 s and is hidden 3.5 s later.
			MySprite.setScaleXY(row.rankingEarned.gameObject, 0.1F, 0.1F, -1);
			row.rankingEarned.text = "+" + diff;
			this.tweenScaleX = LeanTween.scaleX(row.rankingEarned.gameObject, 1F, 0.5F).setEase(LeanTweenType.easeOutCubic);
			this.tweenScaleY = LeanTween.scaleY(row.rankingEarned.gameObject, 1F, 0.5F).setEase(LeanTweenType.easeOutCubic);
			MyTimer.clearTimeout(this.renderPositionEarnedId);
			this.renderPositionEarnedId = MyTimer.setTimeout(() => {
				MySprite.Deactivate(row.rankingEarned);
			}, 3500);
		}
		
		/// <summary>
		/// Rows stay hidden and the loader stays shown until ResponseCallback runs. currentRanking
		/// is set before the request so the callback and RenderPositionEarned read the new kind.
		/// </summary>
		private void LoadRanking(string rankingName, long forcedPosition = -1, bool nextRange = false) {
			ISessionPlayer player = this.session.Player;
			HideAllRows();
			ShowLoader();
			this.currentRanking = rankingName;

			highscoreProvider.ClearBuffer();
			if (rankingName.Equals(TOTAL_RANKING)) {
				RankingTitle.text = Trans.Ranking.RANKING_GENERAL;
			}
			else if (rankingName.Equals(MONTH_RANKING)) {
				RankingTitle.text = Trans.Ranking.RANKING_MONTH;
			}
			else if (rankingName.Equals(COUNTRY_RANKING)) {
				RankingTitle.text = Trans.Ranking.RANKING_COUNTRY;
			}
			else if (rankingName.Equals(FRIENDS_RANKING)) {
				RankingTitle.text = Trans.Ranking.RANKING_FRIENDS;
			}

			// Non-guests fetch each ranking by their user id, and the country ranking also by
			// location. Guests always get the total ranking from index 0.
			if (!player.IamRegisteredGuest()) {
				if (rankingName.Equals(TOTAL_RANKING)) {
					this.highscoreProvider.RequestTotalByPlayerId(this.session.Player.UserId, ResponseCallback);
				} 
				else if (rankingName.Equals(MONTH_RANKING)) {
					this.highscoreProvider.RequestMonthByPlayerId(this.session.Player.UserId, ResponseCallback);
				}
				else if (rankingName.Equals(COUNTRY_RANKING)) {
					this.highscoreProvider.RequestCountryByPlayerId(this.session.Player.Location, this.session.Player.UserId, ResponseCallback);
				}
				else if (rankingName.Equals(FRIENDS_RANKING)) {
					this.highscoreProvider.RequestFriendByPlayerId(this.session.Player.UserId, ResponseCallback);
				}
			}
			else {
				this.highscoreProvider.RequestTotalByIndex(0, ResponseCallback);
			}
		}
		
		private void ResponseCallback(System.Collections.Generic.List<IHighscore> highscoreList) {
			ISessionPlayer player = this.session.Player;

			// The level header is hidden for the month ranking, where rows also blank their level,
			// and for guests.
			if (this.currentRanking == MONTH_RANKING) {
				MySprite.Deactivate(LevelTitle);
			}
			else {
				MySprite.Activate(LevelTitle);
			}

			if (player.IamRegisteredGuest()) {
				MySprite.Deactivate(LevelTitle);
				// Guests bind entries in list order. Past six entries GetRow returns null, so the
				// remaining entries are dropped.
				for (int i = 0; i < highscoreList.Count; i++) {
					RankingRowMatchSummaryInfoView row = GetRow(i);
					if (row != null) {
						row.BindHighscore(highscoreList[i], currentRanking);
					}
				}
			}
			else {
				for (int i = 0; i < highscoreList.Count; i++) {
					IHighscore highscore = highscoreList[i];
					// Only the first entry matching the player is used, because of the break
					// below. If no entry matches, no rows are bound.
					if (this.session.Player.IsMe(highscore.Player)) {
						int rowIndex = 0;
						// The window holds six entries: up to two above the player and the rest
						// below, shifted up if it would run past the list end. Example with 10
						// entries and the player at 8: begin is -2 and end is 3; since 8+3 ≥ 10,
						// end becomes 1 and begin -4, so entries 4–9 are bound. With the player at
						// 1: begin is -1 and end is 4, so entries 0–5 are bound.
						int beginAux = Mathf.Max(-2, -i);
						int endAux = beginAux + 5;
						
						if ((i + endAux) >= highscoreList.Count) {
							endAux = highscoreList.Count - i - 1;
							beginAux = endAux - 5;
						}
						
						for (int j = beginAux; j <= endAux; j++) {
							int realIndex = i + j;
							// Indices outside the list are skipped, so short lists fill fewer
							// rows.
							if (realIndex >= 0 && realIndex < highscoreList.Count) {
								RankingRowMatchSummaryInfoView row = GetRow(rowIndex);
								if (row != null) {
									row.BindHighscore(highscoreList[realIndex], currentRanking);
									if (realIndex == i) {
										// The player's row gets the "+N" effect after 800 ms,
										// using the position from this response.
										this.renderPositionEarnedId = MyTimer.setTimeout(() => {
											RenderPositionEarned(highscore.Position, row);
										}, 800);
									}
									rowIndex++;
								}
							}
						}
						break;
					}
				}
			}

			// The loader is hidden even when no rows were bound.
			HideLoader();
		}
		
		/// <summary>
		/// Indices 0–5 map to Row1–Row6, and anything else returns null.
		/// </summary>
		private RankingRowMatchSummaryInfoView GetRow(int index) {
			if (index == 0) {
				return Row1;
			}
			else if (index == 1) {
				return Row2;
			}
			else if (index == 2) {
				return Row3;
			}
			else if (index == 3) {
				return Row4;
			}
			else if (index == 4) {
				return Row5;
			}
			else if (index == 5) {
				return Row6;
			}
			return null;
		}
		
		private void HideAllRows() {
			Row1.Hide();
			Row2.Hide();
			Row3.Hide();
			Row4.Hide();
			Row5.Hide();
			Row6.Hide();
			MyTimer.clearTimeout(this.renderPositionEarnedId);
		}
		
		private void ShowLoader() {
			MySprite.SetActive(Loader, true);
		}
		
		private void HideLoader() {
			MySprite.SetActive(Loader, false);
		}
	}
}
