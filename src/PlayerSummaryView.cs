/*
 * Final-results row for one player, fed either by a live IMatchResult or by a stored IMatchInfo
 * whose result DTO lists placement names. Both BindPlayer overloads store their data and call
 * Render. Render computes the points text, sets the placement badge, shows the row and hands the
 * player and text to the inner PlayerInfoView. Points text appears only on the IMatchInfo path;
 * the IMatchResult path leaves it empty.
 */
using UnityEngine;
using System;

using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class PlayerSummaryView : View {
		
		public PlayerInfoView PlayerInfo;
        public UISprite Bagdet;	        
		
		private const string BADGE_SPRITE_1 = "badge-1st-winner";
		private const string BADGE_SPRITE_2 = "badge-2nd-winner";
		private const string BADGE_SPRITE_3 = "badge-3rd-winner";
		private const string BADGE_SPRITE_4 = "badge-4th-winner";
		private const string BADGE_SPRITE_DISCONNECT = "badge-disconnected-winner";
				
        [Inject]
        public IFinishMatchCalculator finishMatchCalculator { get; set; }
        
		private IPlayer player;
        private IMatchResult matchResult;
        private MatchResultDto matchResultDto;
        private IMatchInfo matchInfo;
		
        /// <summary>
        /// Renders only if an IMatchInfo was bound before injection finished; Render also returns
        /// early while no player is set.
        /// </summary>
        [PostConstruct]
        public void postConstruct() {
            if(null!=matchInfo) {
				Render();
            }
        }	
         		
		/// <summary>
		/// The IMatchInfo overload never clears matchResult, so once this overload has set it,
		/// GetPlayerPosition keeps reading placements from it.
		/// </summary>
		public void BindPlayer(IPlayer _player, IMatchResult _matchResult) {
            matchResult = _matchResult;
			Bind(_player);
		}
         
        public void BindPlayer(IPlayer _player, IMatchInfo matchInfo)
        {
            this.matchInfo = matchInfo;
            matchResultDto = matchInfo.MatchResult;
			Bind(_player);
        }
		
		private void Bind(IPlayer _player) {
			player = _player;
            Render();       
		}         

		public void Show() {
			MySprite.SetActive(gameObject, true);
		}
		
		public void Hide() {
			MySprite.SetActive(gameObject, false);
		}
        
		private void Render() {
            if(null==player) {
                return;
            }
            string extraInfo = RenderPoints();
               RenderBadge();  
			Show();
            PlayerInfo.BindPlayer(player, extraInfo);    			
		}
        
        /// <summary>
        /// Checks run in a fixed order and the first hit decides the text. No match info, no venue
        /// or no calculator gives an empty string. A missing result, or an invalid or cheat match,
        /// gives "-". An offline player gives "0 pts".
        /// </summary>
        private string RenderPoints()
        {
            if(null==matchInfo)
            {
                return string.Empty;
            }
            if(null==matchInfo.Venue)
            {
                return string.Empty;
            }  
			if (matchInfo.MatchResult==null) {
				return "-";
			}
            if(null==finishMatchCalculator)
            {
                return string.Empty;
            }  

            // Exceptions from IsInvalid or IsCheat are swallowed, so a failing check falls through
            // to the offline and score steps.
            try
            {
                if(matchInfo != null)
                {
                    if(matchInfo.IsInvalid() || matchInfo.IsCheat())
                    {  
                        return "-";  
                    }    
                }
            }
            catch{}

            if(matchInfo.OfflinePlayers.Exists(delegate (IPlayer playerNode) {
                return playerNode.Username.Equals(player.Username);
            }))
            {
                return "0 pts";
            }                        

            // The position is passed as a zero-based index, so second place, 2, becomes 1. A
            // player found in no list gives -1 and passes -2.
            int playerPosition = GetPlayerPosition();
            int pointsEarned = finishMatchCalculator.CalculateScore(
                matchInfo.Venue, 
                false, 
                matchInfo.IsCouplesMode(), 
                matchInfo.PlayersMode.GetNumberPlayers(), 
                matchResultDto.IsDraw(), 
                playerPosition-1
            );
            
            // For example, 15 points gives "+ 15 pts", with spaces, unlike the summary info row's
            // "+15pts.".
            return "+ "+pointsEarned + " pts";
        }
		
		 private void RenderBadge() {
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

            // Invalid or cheat matches hide the badge after it is set; an exception from either
            // check leaves the badge visible.
            try
            {
                if(matchInfo != null)
                {
                    if(matchInfo.IsInvalid() || matchInfo.IsCheat())
                    {  
                        MySprite.Deactivate(Bagdet);
                    }    
                }
            }
            catch{}
		 }	
		 
		/// <summary>
		/// Reads the live result when it is set and otherwise the DTO name lists. Each source is
		/// scanned from first to fourth place, so the earliest list containing the username wins.
		/// Returns -1 when neither source lists the player.
		/// </summary>
		private int GetPlayerPosition() {
            if(matchResult != null)
            {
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
            }
            else if(matchResultDto != null)
            {
                foreach (string firstPlayer in matchResultDto.firstPositionNames) {
                    if(firstPlayer.Equals(player.Username)) {				
                        return 1;
                    }
                }
                foreach (string secondPlayer in matchResultDto.secondPositionNames) {
                    if(secondPlayer.Equals(player.Username)) {				
                        return 2;
                    }			
                }	
                foreach (string thirdPlayer in matchResultDto.thirdPositionNames) {
                    if(thirdPlayer.Equals(player.Username)) {				
                        return 3;
                    }			
                }	
                foreach (string fourthPlayer in matchResultDto.fourthPositionNames) {
                    if(fourthPlayer.Equals(player.Username)) {				
                        return 4;
                    }			
                }			
            }            
			return -1;			
		}
	}
}
