/*
 * Fills one leaderboard row from a highscore entry with position, username, points, level and
 * shield. The row whose username matches the session player is highlighted and recolored.
 * BindHighscore also shows the row, and Hide also hides the "+N" label that the parent view
 * animates.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class RankingRowMatchSummaryInfoView : View
	{
		[Inject]
		public ISession session { get; set; }

		public UILabel Position;
		public UILabel User;
		public UILabel Points;
		public UILabel Level;
		public UISprite shield;
		public GameObject HighLight;
		public UILabel rankingEarned;

		public void BindHighscore(IHighscore highscore, string rankingType) {
			// A null entry leaves the row as it was.
			if (highscore == null) {
				return;
			}
			IScore score = highscore.Score;
			// On the player's own row, outside the month ranking, the session player's current
			// score replaces the entry's score.
			if (this.session.Player.Username.Equals(highscore.Player.Username) && rankingType != RankingMatchSummaryInfoView.MONTH_RANKING) {
				score = this.session.Player.Score;
			}
			Position.text = "# " + MyUtils.NumberToPoints(highscore.Position);
			User.text = highscore.Player.Username;
			Points.text = MyUtils.NumberToPoints(score.Amount);
			Level.text = MyUtils.NumberToPoints(score.Level);
			// Month rows show no level and no shield.
			if (rankingType == RankingMatchSummaryInfoView.MONTH_RANKING) {
				Level.text = string.Empty;
				MySprite.Deactivate(shield);
			}
			else {
				MySprite.Activate(shield);
			}

			if (this.session.Player.Username.Equals(highscore.Player.Username)) {
				MySprite.SetActive(HighLight, true);
			}
			else {
				MySprite.SetActive(HighLight, false);
			}
			ColorText(highscore);
			Show();
		}
		
		private void ColorText(IHighscore highscore) {
			// Text is dark by default and light on the player's highlighted row.
			Color color = MySprite.Color(18, 38, 60);
			
			if (this.session.Player.Username.Equals(highscore.Player.Username)) {
				color = MySprite.Color(228, 230, 232);
			}
			
			Position.color = color;
			User.color = color;
			Points.color = color;
			Level.color = color;
		}
		
		public void Show() {
			MySprite.SetActive(gameObject, true);
		}

		public void Hide() {
			// The "+N" label is hidden as well, so a later Show starts without it.
			MySprite.Deactivate(rankingEarned);
			MySprite.SetActive(gameObject, false);
		}
		
	}
}
