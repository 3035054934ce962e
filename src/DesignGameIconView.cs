/*
 * Shows the icon sprite and translated title for one game zone. A caller hands in a zone with
 * BindGame, which stores it and renders at once. Render fills whichever of the title label and
 * icon sprite are assigned. Both lookups test the zone's kinds in the same fixed order and take
 * the first match, so a zone's sprite and title come from the same branch.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


namespace CoreNS
{
	public class DesignGameIconView : EventView
	{

		public UISprite icon;
		public UILabel title;
		IGameZone gameZone;

		private const string ICON_PREFIX = "app-icon-";

		public DesignGameIconView ()
		{
		}

		public void Init ()
		{
		}

		public void BindGame (IGameZone gameZone)
		{
			this.gameZone = gameZone;
			Render ();
		}

		/// <summary>
		/// Needs a zone bound first, since both lookups read gameZone; an unassigned label or
		/// sprite is simply skipped.
		/// </summary>
		public void Render ()
		{
			if (title != null) {
				title.text = GetGameTitle ();
			}

			if (icon != null) {
				icon.spriteName = GetSprite ();
			}
		}

		/// <summary>
		/// Appends a game suffix to the prefix, so a chess zone gives app-icon-chess; a zone
		/// matching none of the tests yields an empty sprite name.
		/// </summary>
		private string GetSprite ()
		{
			if (gameZone.Is8Ball ()) {
				return ICON_PREFIX + "8ball";
			} else if (gameZone.Is9Ball ()) {
				return ICON_PREFIX + "9ball";
			} else if (gameZone.IsCarambole ()) {
				return ICON_PREFIX + "frenchbilliards";
			} else if (gameZone.IsCheckers ()) {
				return ICON_PREFIX + "checkers";
			} else if (gameZone.IsChess ()) {
				return ICON_PREFIX + "chess";
			} else if (gameZone.IsConnect4 ()) {
				return ICON_PREFIX + "connect4";
			} else if (gameZone.IsDominoes ()) {
				return ICON_PREFIX + "dominoes";
			} else if (gameZone.IsParchis ()) {
				return ICON_PREFIX + "parchis";
			} else if (gameZone.IsBrisca ()) {
				return ICON_PREFIX + "brisca";
			} else if (gameZone.IsTute ()) {
				return ICON_PREFIX + "tute";
			} 

			return string.Empty;
		}

		/// <summary>
		/// A zone matching none of the tests gets an empty title.
		/// </summary>
		private string GetGameTitle ()
		{
			if (gameZone.Is8Ball ()) {
				return Trans.Games.POOL_8_BALL_TITLE;
			} else if (gameZone.Is9Ball ()) {
				return Trans.Games.POOL_9_BALL_TITLE;
			} else if (gameZone.IsCarambole ()) {
				return Trans.Games.CARAMBOLE_TITLE;
			} else if (gameZone.IsCheckers ()) {
				return Trans.Games.CHECKERS_TITLE;
			} else if (gameZone.IsChess ()) {
				return Trans.Games.CHESS_TITLE;
			} else if (gameZone.IsConnect4 ()) {
				return Trans.Games.CONNECT_4_TITLE;
			} else if (gameZone.IsDominoes ()) {
				return Trans.Games.DOMINOES_TITLE;
			} else if (gameZone.IsParchis ()) {
				return Trans.Games.PARCHIS_TITLE;
			} else if (gameZone.IsBrisca ()) {
				return Trans.Games.BRISCA_TITLE;
			} else if (gameZone.IsTute ()) {
				return Trans.Games.TUTE_TITLE;
			} else {
				return string.Empty;
			}
		}
	}
}
