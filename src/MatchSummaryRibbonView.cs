/*
 * Sets the match-summary ribbon's sprite, text and outline color from a finished match's result as
 * seen by the session player. Render takes the finish info directly, and Init does nothing. Each
 * branch uses the same "ribbon" sprite and the same effect color; only the translated text
 * differs. When no branch applies, the ribbon is left as it was.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class MatchSummaryRibbonView : View
	{
		public UISprite                Ribbon;
		public UILabel                 RibbonText;
        [Inject]
        public ISession session { get; set; }

		private IMatch                 match;
		private IMatchResult           matchResult;

        private const string RIBBON_LOSE_SPRITE = "ribbon";

		public void Init()
		{
		}

		/// <summary>
		/// The stored match and result are replaced on every call, and the ribbon is then chosen
		/// from them.
		/// </summary>
		public void Render(IMatchFinishInfo matchFinishInfo)
		{
			match = matchFinishInfo.Match;
			matchResult = matchFinishInfo.MatchResult;

			if (match.IsOnline())
			{
				// In an online match, a losing session player sees the lose text in couples or
				// two-player mode. In other modes they see their position, found by Username in
				// the second, third or fourth list.
				if (!matchResult.HasPlayerWon(session.Player))
				{
					if ((match.IsCouplesMode()) || (match.Is2PlayersMode()))
					{
						RenderLoseRibbon();
					}
					else if (matchResult.SecondPositionPlayers.Exists(playerNode => playerNode.Username.Equals(session.Player.Username)))
					{
						RenderSecondPosition();
					}
					else if (matchResult.ThirdPositionPlayers.Exists(playerNode => playerNode.Username.Equals(session.Player.Username)))
					{
						RenderThirdPosition();
					}
					else if (matchResult.FourthPositionPlayers.Exists(playerNode => playerNode.Username.Equals(session.Player.Username)))
					{
						RenderForthPosition();
					}
				}
				else if (matchResult.IsDraw())
				{
					RenderDraw();
				}
			}
			else if (match.IsOffline())
			{
				// In an offline match, the ribbon shows lose when no human is among the
				// first-place players and draw when a human placed first in a draw.
				if(!HasWonAnyHuman())
				{
					RenderLoseRibbon();
				}
				else if (matchResult.IsDraw())
				{
					RenderDraw();
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any first-place player is human. An empty first-place list gives
		/// false.
		/// </summary>
		private bool HasWonAnyHuman()
		{
			foreach (var player in matchResult.FirstPositionPlayers)
			{
				if (player.IsHuman())
				{
					return true;
				}
			}
			return false;
		}

		private void RenderDraw ()
		{
			Ribbon.spriteName = RIBBON_LOSE_SPRITE;
			RibbonText.text = Trans.Winner.DRAW;
			RibbonText.effectColor = MySprite.Color(65, 54, 95);
		}

		private void RenderLoseRibbon ()
		{
			Ribbon.spriteName = RIBBON_LOSE_SPRITE;
			RibbonText.text = Trans.Winner.YOU_LOSE;
			RibbonText.effectColor = MySprite.Color(65, 54, 95);
		}

		private void RenderSecondPosition ()
		{
			Ribbon.spriteName = RIBBON_LOSE_SPRITE;
			RibbonText.text = Trans.Winner.POSITION_2;
			RibbonText.effectColor = MySprite.Color(65, 54, 95);
		}

		private void RenderThirdPosition ()
		{
			Ribbon.spriteName = RIBBON_LOSE_SPRITE;
			RibbonText.text = Trans.Winner.POSITION_3;
			RibbonText.effectColor = MySprite.Color(65, 54, 95);
		}

		private void RenderForthPosition ()
		{
			Ribbon.spriteName = RIBBON_LOSE_SPRITE;
			RibbonText.text = Trans.Winner.POSITION_4;
			RibbonText.effectColor = MySprite.Color(65, 54, 95);
		}
	}
}
