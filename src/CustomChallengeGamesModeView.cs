/*
 * Shows a match configuration as up to three game-mode tiles plus a players-mode tile laid out in
 * a grid. BindMatch renders every tile and may resize the background to the number of game modes.
 * It fades the view in only when the app configuration has match settings to configure. Tiles
 * whose mode is null are deactivated, and the grid is repositioned afterwards through
 * MyTimer.Defer.
 */
using UnityEngine;
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CustomChallengeGamesModeView : View
	{		
		[Inject]
		public ILimboSession limboSession {get;set;}
		
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }
		
		[Inject]
		public AssetContainer assetContainer {get;set;}
		
		public UIWidget gameModeA;
		public UIWidget gameModeB;
		public UIWidget gameModeC;
		public UIWidget playersMode;
		
		public UISprite gameModeASprite;
		public UISprite gameModeBSprite;
		public UISprite gameModeCSprite;
		public UISprite playersModeSprite;
		
		public UILabel gameModeALabel;
		public UILabel gameModeBLabel;
		public UILabel gameModeCLabel;
		public UILabel playersModesLabel;
		
		public void Init()
		{
			GetComponent<UISprite>().alpha = 0f;
		}

		public UIGrid grid;		

		private bool resize = true;
		
		/// <summary>
		/// resize is stored for RenderBackground to read; ChallengeWidgetView passes false so the
		/// background keeps its width.
		/// </summary>
		public void BindMatch(MatchConfiguration match, bool resize = true)
		{
			this.resize = resize;
			RenderGameModes(match);
			
			if(appConfig.HasMatchSettingsToConfig())
			{
				show();
			}
		}

		public void show()
		{
			TweenAlpha.Begin(this.gameObject, 0f, 1f);

			MyTimer.Defer(delegate
			{
				grid.Reposition();
			});
		}
		
		private void RenderGameModes(MatchConfiguration match)
		{
			RenderGameMode(gameModeA, gameModeASprite, gameModeALabel, match.TypeModeA);
			RenderGameMode(gameModeB, gameModeBSprite, gameModeBLabel, match.TypeModeB);
			RenderGameMode(gameModeC, gameModeCSprite, gameModeCLabel, match.TypeModeC);

			RenderPlayerMode(playersMode, playersModeSprite, playersModesLabel, match.PlayersMode);
			
			MyTimer.Defer(delegate
			{
				grid.Reposition();
			});

			RenderBackground(match);
		}

		/// <summary>
		/// Width follows the game-mode count: 2 modes gives 668 and 1 mode gives 314. With 0 or 3
		/// modes the current width stays.
		/// </summary>
		private void RenderBackground(MatchConfiguration match)
		{
			if(!resize)
			{
				return;
			}

			int count = CountGamesModes(match);

			if(count == 2)
			{
				GetComponent<UISprite>().width = 668;
			}
			if(count == 1)
			{
				GetComponent<UISprite>().width = 314;
			}
		}

		private int CountGamesModes(MatchConfiguration match)
		{
			int count = 0;

			if(match.TypeModeA != null)
			{
				count++;
			}

			if(match.TypeModeB != null)
			{
				count++;
			}

			if(match.TypeModeC != null)
			{
				count++;
			}

			return count;
		}
		
		/// <summary>
		/// A missing widget is skipped and a null mode hides its tile. Example: a mode named
		/// "Classic" uses sprite "ico-classic" and label key "Limbo/title_classic".
		/// </summary>
		private void RenderGameMode(UIWidget gameModeWidget, UISprite gameModeSprite, UILabel gameModeLabel, IConfigOption gameMode)
		{
			if(null == gameModeWidget)
			{
				return;
			}
			
			if(gameMode == null)
			{
				MySprite.Deactivate(gameModeWidget);
				return;
			}
			
			gameModeWidget.gameObject.SetActive(true);
			gameModeSprite.spriteName = "ico-"+gameMode.Name.ToLower();
			gameModeSprite.MakePixelPerfect();
			gameModeLabel.text = Trans.GameGet("Limbo/title_"+gameMode.Name.ToLower());
		}
		
		private void RenderPlayerMode(UIWidget gameModeWidget, UISprite gameModeSprite, UILabel gameModeLabel, IPlayersMode playerMode)
		{
			if(null == gameModeWidget)
			{
				return;
			}
			
			if(playerMode == null)
			{
				MySprite.Deactivate(gameModeWidget);
				return;
			}
			
			gameModeWidget.gameObject.SetActive(true);

			// Example: 3 players gives sprite "custom-ico-users-3" and key
			// "CustomMatch/Players_3". Four players as couples gives "pairs" and
			// "CustomMatch/Couples" instead.
			string spriteIcon = playerMode.GetNumberPlayers().ToString();
			string label = "CustomMatch/Players_"+playerMode.GetNumberPlayers();

			if(playerMode.GetNumberPlayers() == 4 && playerMode.IsCouples())
			{
				spriteIcon = "pairs";
				label = "CustomMatch/Couples";
			}
			
			gameModeSprite.spriteName = "custom-ico-users-"+spriteIcon.ToLower();
			gameModeSprite.MakePixelPerfect();
			gameModeLabel.text = Trans.Get(label);
		}
	}
}
