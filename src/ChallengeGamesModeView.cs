/*
 * Shows up to three game-mode badges from a config definition. Fields modeA, modeB and modeC each
 * either hide their widget when missing, or get an icon and a translated title built from the
 * lowercase name of their default option. The grid is then repositioned and the view fades in.
 */
using UnityEngine;

namespace CoreNS
{
	public class ChallengeGamesModeView : strange.extensions.mediation.impl.View
	{
		public UIWidget gameModeA;
		public UIWidget gameModeB;
		public UIWidget gameModeC;
		
		public UISprite gameModeASprite;
		public UISprite gameModeBSprite;
		public UISprite gameModeCSprite;
		
		public UILabel gameModeALabel;
		public UILabel gameModeBLabel;
		public UILabel gameModeCLabel;
		
		public UIGrid grid;
		
		public void BindMatch (IConfigDefinition configuration)
		{
			// A null configuration leaves the view untouched and not faded in.
			if (configuration == null) return;

			this.RenderGameModes(configuration);

			this.show ();
		}
			
		void RenderGameModes (IConfigDefinition config)
		{
			this.RenderGameMode (this.gameModeA, this.gameModeASprite, this.gameModeALabel, config.GetField ("modeA"));
			this.RenderGameMode (this.gameModeB, this.gameModeBSprite, this.gameModeBLabel, config.GetField ("modeB"));
			this.RenderGameMode (this.gameModeC, this.gameModeCSprite, this.gameModeCLabel, config.GetField ("modeC"));
			
			// Repositions after some widgets may have been hidden, so the grid lays out again.
			this.grid.Reposition ();

			this.RenderBackground (config);

		}
		
		void RenderGameMode (UIWidget gameModeWidget, UISprite gameModeSprite, UILabel gameModeLabel, IConfigField configField)
		{
			if (configField == null) {
				MySprite.Deactivate (gameModeWidget);
				return;
			}
			
			var dmode = configField.GetDefaultOption ();
			// Example: a default option named "Classic" gives sprite "ico-classic" and translation
			// key "Limbo/title_classic".
			var modeName = dmode.Name.ToLower ();
			
			gameModeSprite.spriteName = "ico-" + modeName;
			gameModeSprite.MakePixelPerfect ();
					
			gameModeLabel.text = Trans.GameGet ("Limbo/title_" + modeName);
		}

		void RenderBackground (IConfigDefinition config)
		{
		}
		
		int CountGamesModes (IMatch match)
		{
			var count = 0;
			if (match.TypeModeA != null)
				count ++;
			if (match.TypeModeB != null)
				count ++;
			if (match.TypeModeC != null)
				count ++;
			
			return count;
		}

		void show()
		{
			TweenAlpha.Begin (this.gameObject, 0.8f, 1f, 0f);
		}
	}
}
