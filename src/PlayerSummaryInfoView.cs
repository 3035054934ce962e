/*
 * End-of-match summary row for one player, showing the player card, a placement badge and the
 * points earned. BindPlayer stores the player. When finish info is given, it also takes the match
 * result and match from it and then draws the badge and points. Without finish info, only the card
 * is shown.
 */
using UnityEngine;
using System;

using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class PlayerSummaryInfoView : View {
		
		public PlayerInfoView PlayerInfo;
        public UISprite Bagdet;	        
		
		private const string BADGE_SPRITE_1 = "badge-1st";
		private const string BADGE_SPRITE_2 = "badge-2nd";
		private const string BADGE_SPRITE_3 = "badge-3rd";
		private const string BADGE_SPRITE_4 = "badge-4th";
		private const string BADGE_SPRITE_DISCONNECT = "badge-disconnected-winner";

		private IPlayer player;
        private IMatchResult matchResult;
        private IMatch match;
        private IMatchFinishInfo matchFinishInfo;   

        [Inject]
        public DailyPointsFlag dailyPointsFlag { get; set; }
        
        [Inject]
        public ISession session { get; set; }
		
		
		public void BindPlayer(IPlayer player, IMatchFinishInfo matchFinishInfo) {
			this.player = player;
            if(null!=matchFinishInfo) 
            {
                this.matchFinishInfo = matchFinishInfo;
                matchResult = matchFinishInfo.MatchResult;
                match = matchFinishInfo.Match;
            }
			Show();
			PlayerInfo.BindPlayer(player, string.Empty);
            if(null!=matchFinishInfo) 
            {
				RenderBudget();
				RenderPoints();
            }
		}

		public void Show() {
			MySprite.SetActive(gameObject, true);
		}
		
		public void Hide() {
			MySprite.SetActive(gameObject, false);
		}
		
		/// <summary>
		/// Computes points with a new FinishMatchCalculator over the stored finish info. The result
		/// is forced to 0 when the daily points cap is reached and this row belongs to the session
		/// player.
		/// </summary>
		private void RenderPoints() {
			IFinishMatchCalculator finishMatchCalculator = new FinishMatchCalculator();
			IMatchCalculation matchCalculation =  finishMatchCalculator.Calculate(matchFinishInfo);
			int pointsEarned = matchCalculation.GetScoreEarned(player);
            if(dailyPointsFlag.HasDailyPointsReached() && session.Player.IsMe(player))
            {
                pointsEarned = 0;
            }
			// The label is written in a deferred callback. PlayerInfo.BindPlayer also defers a
			// RenderPlayer that writes an empty string to this same label, so the points text
			// depends on running after it. For example, 12 points shows "+12pts.".
			MyTimer.Defer(delegate{
                PlayerInfo.extraInfoLabel.text ="+"+pointsEarned.ToString()+"pts.";
            });
		}
		
		 private void RenderBudget() {
             int playerPosition = GetPlayerPosition();
			 if(1==playerPosition) {
				 Bagdet.spriteName = BADGE_SPRITE_1;
			 } else if(2==playerPosition) {
				 Bagdet.spriteName = BADGE_SPRITE_2;
			 } else if(3==playerPosition) {
				 Bagdet.spriteName = BADGE_SPRITE_3;
			 } else if(4==playerPosition) {
				 Bagdet.spriteName = BADGE_SPRITE_4;
             } else {
				 Bagdet.spriteName = BADGE_SPRITE_DISCONNECT;           
			 }			
		 }	
		 
		/// <summary>
		/// Scans the first- to fourth-place lists in that order and matches by username, so the
		/// first list that contains the player wins. -1 means no list matched, which RenderBudget
		/// shows as the disconnected badge.
		/// </summary>
		private int GetPlayerPosition() {
			foreach (IGamePlayer firstPlayer in matchResult.FirstPositionPlayers) {
				if(firstPlayer.Username.Equals(player.Username)) {				
					return 1;
				}
			}
			foreach (IGamePlayer secondPlayer in matchResult.SecondPositionPlayers) {
				if(secondPlayer.Username.Equals(player.Username)) {				
					return 2;
				}			
			}	
			foreach (IGamePlayer thirdPlayer in matchResult.ThirdPositionPlayers) {
				if(thirdPlayer.Username.Equals(player.Username)) {				
					return 3;
				}			
			}	
			foreach (IGamePlayer fourthPlayer in matchResult.FourthPositionPlayers) {
				if(fourthPlayer.Username.Equals(player.Username)) {				
					return 4;
				}			
			}			
			return -1;			
		}
		
	}
}
