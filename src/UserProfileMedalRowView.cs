/*
 * Shows one ranking medal row with the year, translated month name, medal sprite and the game's
 * icon, and provides alpha fades for the row.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileMedalRowView : View
	{
		public UILabel Year;
		public UILabel Month;
		public UISprite Medal;
		public DesignGameIconView Game;

		public void BindRankingMedal(RankingMedal medal)
		{
			Year.text = medal.year.ToString();
			Month.text = medal.month;
			// The month is translated through a lowercase key and its first letter is upper-cased,
			// so a translation "march" is shown as "March".
			string month = Trans.Get("UserProfile/" + medal.month.ToLower());
			Month.text = char.ToUpper(month[0]) + month.Substring(1);
			Medal.spriteName = "ranking-medal-" + medal.medal;
			IGameZone gameZone = new GameZone(medal.game);
			Game.BindGame(gameZone);
		}

		public void Transparent(float animationTime)
		{
			TweenAlpha.Begin(this.gameObject, animationTime, 0, 0);
		}
		
		public void Opaque(float animationTime)
		{
			TweenAlpha.Begin(this.gameObject, animationTime, 1, 0);
		}
	}
}
