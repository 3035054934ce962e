/*
 * Binds one player's sprite to the ChessPlayer at playerIndex and configures its GameSpriteView.
 * Offline matches hide the extra info. Online matches bind the options view and refresh a clock
 * label every 500 ms from the player's remaining seconds. Some designs recolour the timers with a
 * green tone.
 */
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using CoreNS;
using UnityEngine;

namespace GameNS {
	public class ChessPlayerSpriteView : View{
		public int playerIndex;
		public UISprite bubble;
		public GamePlayerOptionsView gamePlayerOptionsView;
		private ChessPlayer player;
		/// <summary>
		/// Green that ColorTimers passes to SetNewBlueColor for the neon, candy and wood designs
		/// only.
		/// </summary>
		private Color GREEN_SPECIAL = new Color(0.1882353f,0.90588236f,0.5511811f);

		[Inject]
		public IPlayerManager playerManager {get; set;}
		
		[Inject]
		public IDesignManager designManager {get; set;}
		
		[Inject]
		public IMatchManager matchManager {get; set;}

		public void Init(){
			// The player must be resolved first, because BindPlayer, the options view and
			// RefreshTimerView all use this field.
			player = playerManager.GetPlayer<ChessPlayer>(playerIndex);
			
			this.GetComponent<GameSpriteView>().BindPlayer(player);
			
			this.GetComponent<GameSpriteView>().percentToStartTicTocFx = 0.19f;
			
			if(matchManager.Match.IsOffline())
				this.GetComponent<GameSpriteView>().HideExtraInfo();
			else{
				gamePlayerOptionsView.BindPlayer(player);
				
				MyTimer.setInterval(delegate{
					RefreshTimerView ();
				},500);
			}
			
			ColorTimers ();
		}

		public void ColorTimers(){
			string designName =designManager.GetActiveDesign().Name;
			if(designName == "neon" || designName == "candy" || designName == "wood")
				this.GetComponent<GameSpriteView>().SetNewBlueColor(GREEN_SPECIAL);
		}
		
		/// <summary>
		/// Formats player.seconds as minutes and two-digit seconds. For example, 7 gives "0:07", 45
		/// gives "0:45", and 125 loops twice to 2 minutes and 5 seconds, giving "2:05".
		/// </summary>
		private void RefreshTimerView(){
			string extraInfo = string.Empty;
				
			int seconds = player.seconds;
			
			if(seconds  < 10)
				extraInfo = "0:0" + seconds.ToString();
			else if(seconds  < 60)
				extraInfo = "0:" + seconds.ToString() ;
			else{
				int minutes = 0;
				
				// Repeated subtraction acts as whole-minute division and leaves seconds between 0
				// and 59.
				while(seconds >= 60){
					minutes ++;
					seconds = seconds - 60;
				}
				if(seconds < 10)
					extraInfo = minutes.ToString() + ":0" + seconds.ToString();
				else
					extraInfo = minutes.ToString() + ":" + seconds.ToString();
			}
				
			this.GetComponent<GameSpriteView>().RefreshExtraInfo(extraInfo);
		}
	}
}
