/*
 * Runs the end-of-match summary panel. It works out the points and coins earned, fills the top
 * bar, the ribbon and up to four player cards laid out by finishing place, and starts rays,
 * confetti, particles and sounds. SetUp must be called with the finish info before Init, because
 * Init and everything it triggers read matchFinishInfo. Online matches then wait eight seconds and
 * either fade into the level-up layer or open the result panel. Offline matches show the offline
 * buttons at once instead. Timing comes from millisecond delays through MyTimer.setTimeout.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Collections.Generic;

namespace CoreNS
{
	public class MatchSummaryView : View
	{
		/// <summary>
		/// Y of the upper row of player cards. PLAYER_POS_Y_2 is the lower row, and PLAYER_POS_X is
		/// the x used only for a fourth-place card.
		/// </summary>
		private const float PLAYER_POS_Y_1 = -5f;
		private const float PLAYER_POS_Y_2 = -265f;
		private const float PLAYER_POS_X = 275f;

		public const string RESOURCES_NAME = "Game/Match Summary Panel";
		private const string RIBBON_LOSE_SPRITE = "ribbon";

		[Inject]
		public ISession session { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public IFXManager fxManager { get; set; }

		[Inject]
		public DailyPointsFlag dailyPointsFlag { get; set; }

		[Inject]
		public IAnalyticsManager analyticsManager { get; set; }

		public PlayerSummaryView player1;
		public PlayerSummaryView player2;
		public PlayerSummaryView player3;
		public PlayerSummaryView player4;
		public UISprite coinsLabel;
		public MatchSummaryRibbonView ribbon;
		public TopBarMatchSummaryView topBar;
		public GameObject rays;
		public ParticleSystem particles;
		public ParticleSystem particlesConfetti;
		public GameObject offlineButtons;
		public GameObject colliderProtector;
		public GameObject summaryLayer;
		public LevelUpSummaryView levelUpLayer;

		private IMatch match;
		private IMatchResult matchResult;
		private IMatchFinishInfo matchFinishInfo;
		private ICoin coinEarned;
		private IScore scoreEarned;
		private IScore scoreBefore;

		/// <summary>
		/// Earned values must be computed first, since topBar.Init receives the score earned after
		/// the daily cap may have zeroed it.
		/// </summary>
		public void Init() {
			CalculatePointAndScoreEarned();
			this.topBar.Init(this.scoreEarned.Amount, this.coinEarned.Amount);
			this.panelLoader.DisableBackButton();
			MySprite.SetActive(this.offlineButtons, false);
			StartAnimation();
		}

		public void SetUp(IMatchFinishInfo _matchFinishInfo) {
			matchFinishInfo = _matchFinishInfo;
			levelUpLayer.SetUp(matchFinishInfo);
		}

		public void StartAnimation() {
			// Cached in fields because the render methods below read match and matchResult from
			// here.
			match = matchFinishInfo.Match;
			matchResult = matchFinishInfo.MatchResult;

			RenderRibbon();
			RenderPlayers();
			RenderConfetti();
			RenderPointsAndCoinsEarned();
			RotateRays();
			PlaySound();

			// Online, the panel moves on to level-up or the result panel after 8000 ms. Offline,
			// the buttons appear right away and no timed step is scheduled.
			if (match.IsOnline()) {
				MyTimer.setTimeout(() => {
					ShowResultInfo();
				}, 8000);
			}
			else {
				ShowOffline();
			}
		}

		private void SendOfflineAnalyticEvent(IMatchFinishInfo matchFinishInfo) {
			try {
				IMatch match = matchFinishInfo.Match;
				IMatchResult matchResult = matchFinishInfo.MatchResult;

				if (!match.IsOnline()) return;
			} catch {}
		}

		public void PlayAgain() {
			this.sceneController.GoToCustomMatchOffline();
		}

		private void ShowOffline() {
			MySprite.SetActive(this.offlineButtons, true);
			MySprite.SetActive(this.colliderProtector, false);
		}

		private void RotateRays() {
			// rotation2 gets a placeholder first so that rotation1's lambda can refer to it. C#
			// lambdas capture the variable, so rotation1 calls the reassigned body below.
			Action rotation2 = () => {
			};

			Action rotation1 = () => {
				LeanTween.rotateZ(this.rays, 179.99f, 4f).setOnComplete(rotation2);
			};

			// Loop: the rays turn to 179.99 over 4 s, jump to -179.99, turn back to 0 over 4 s,
			// and then rotation1 starts again, with no stop condition.
			rotation2 = () => {
				MySprite.setRotation(this.rays, -179.99F);
				LeanTween.rotateZ(this.rays, 0f, 4f).setOnComplete(rotation1);
			};

			rotation1.Invoke();
		}

		private bool HasLevelUp() {
			// scoreBefore is set in CalculatePointAndScoreEarned, so this comparison only holds
			// after Init has run.
			return session.Player.Score.Level > this.scoreBefore.Level;
		}

		private void ShowResultInfo() {
			if (HasLevelUp()) {
				// The summary fades out over 0.3 s. The 300 ms timeout deactivates it only after
				// the fade, then reveals the level-up layer.
				TweenAlpha.Begin(summaryLayer, 0.3f, 0, 0);
				MyTimer.setTimeout(() => {
					MySprite.Deactivate(summaryLayer);
					levelUpLayer.Show();
				}, 300);
			}
			else {
				// Without a level-up, the result panel is opened through GoAndBlockMe and receives
				// the same finish info.
				PanelLoaderModel model = new BouncePanelLoaderModel("Game/Match Summary Result Panel");
				MatchSummaryResultView resultView = this.panelLoader.GoAndBlockMe<MatchSummaryResultView>(model);
				resultView.SetUp(this.matchFinishInfo);
			}
		}

		private void ShowLevelUp() {
		}

		private void CalculatePointAndScoreEarned() {
			// Points and coins come from FinishMatchCalculator for the session player.
			IFinishMatchCalculator calc = new FinishMatchCalculator();
			IMatchCalculation calculation = calc.Calculate(matchFinishInfo);
			this.coinEarned = calculation.GetCoinsEarned(session.Player);
			scoreEarned = new Score(string.Empty, calculation.GetScoreEarned(session.Player));
			// Once the daily points flag reports its limit reached, the earned score becomes zero.
			if (dailyPointsFlag.HasDailyPointsReached()) {
				scoreEarned = new Score(string.Empty, 0);
			}
			// The pre-match score is rebuilt by subtraction. For example, a current score of 1500
			// with 300 earned gives 1200. When the daily cap is hit, earned is 0, so it equals the
			// current score.
			this.scoreBefore = new Score(string.Empty, session.Player.Score.Amount - scoreEarned.Amount);
		}

		private void RenderPointsAndCoinsEarned() {
			long pointsEarned = scoreEarned.Amount;
			int chipsEarned = coinEarned.Amount;
			// Chip effects run only in online matches where at least one chip was earned.
			bool hasChipsAnimation = this.match.IsOnline() && chipsEarned > 0;

			// At 2 s the top bar starts counting up to the new totals, online only.
			MyTimer.setTimeout(() => {
				if (this.match.IsOnline()) {
					this.topBar.RenderEarned();
				}
			}, 2000);

			if (this.match.IsOnline() && hasChipsAnimation == true) {
				MySprite.SetActive(coinsLabel.gameObject, hasChipsAnimation);
				// Particles and the chip sound start at 1.5 s, and the particles stop at 5.5 s.
				MyTimer.setTimeout(() => {
					MySprite.Activate(this.particles.gameObject);
					this.fxManager.Play("Collecting Chips", 0.2f);
				}, 1500);
				MyTimer.setTimeout(() => {
					MySprite.Deactivate(this.particles.gameObject);
				}, 5500);
			}
			else {
				// Otherwise the coins label is hidden.
				MySprite.Deactivate(this.coinsLabel);
			}
		}

		private void RenderPlayers() {
			BindplayersToViews();
		}

		private void BindplayersToViews() {
			int playerViewIndex = 0;

			// Only cards 3 and 4 are hidden up front. Cards are then filled in rank order, first
			// place first, with one shared index running across all four groups.
			player3.Hide();
			player4.Hide();

			foreach (IGamePlayer gamePlayer in this.matchResult.FirstPositionPlayers) {
				PlayerSummaryView playerView = GetPlayerSummaryView(playerViewIndex);
				playerView.BindPlayer(gamePlayer, matchResult);
				playerViewIndex++;
			}

			foreach (IGamePlayer gamePlayer in this.matchResult.SecondPositionPlayers) {
				PlayerSummaryView playerView = GetPlayerSummaryView(playerViewIndex);
				playerView.BindPlayer(gamePlayer, matchResult);
				playerViewIndex++;
			}

			foreach (IGamePlayer gamePlayer in this.matchResult.ThirdPositionPlayers) {
				PlayerSummaryView playerView = GetPlayerSummaryView(playerViewIndex);
				playerView.BindPlayer(gamePlayer, matchResult);
				playerViewIndex++;
			}

			foreach (IGamePlayer gamePlayer in this.matchResult.FourthPositionPlayers) {
				PlayerSummaryView playerView = GetPlayerSummaryView(playerViewIndex);
				playerView.BindPlayer(gamePlayer, matchResult);
				playerViewIndex++;
			}

			// Positioning walks the same groups in the same order, so each card index matches the
			// player bound to it here.
			PositionatePlayers();
		}

		/// <summary>
		/// Places cards by how many players share each place and by match size. First-place cards
		/// start on the upper row and the rest go on the lower row. Example with four players, one
		/// per place: the winner sits at (0, -5), second at (-275, -265), third at (0, -265) and
		/// fourth at (275, -265).
		/// </summary>
		private	void PositionatePlayers() {
			int playerViewIndex = 0;

			// First Players
			List<IGamePlayer> firstPositionPlayers = matchResult.FirstPositionPlayers;
			int firstPositionPlayersCount = firstPositionPlayers.Count;
			for (int playerPos = 0; playerPos < firstPositionPlayersCount; playerPos++) {
				GameObject player = GetPlayerSummaryView(playerViewIndex).gameObject;
				if (playerPos == 0) {
					// Two shared winners in a four-player match, or four shared winners, sit side
					// by side at ±178.75 on the upper row. A two-player tie stacks both at x 0.
					if (firstPositionPlayersCount == 4 || (firstPositionPlayersCount == 2 && match.Players.Count == 4)) {
						MySprite.setXY(player, -178.75F, PLAYER_POS_Y_1, -1);
					}
					else if (firstPositionPlayersCount == 2 && match.Players.Count == 2) {
						MySprite.setXY(player, 0, PLAYER_POS_Y_1, -1);
					}
					else {
						MySprite.setXY(player, 0, PLAYER_POS_Y_1, -1);
					}
				}
				else if (playerPos == 1) {
					if (firstPositionPlayersCount == 4 || (firstPositionPlayersCount == 2 && match.Players.Count == 4)) {
						MySprite.setXY(player, 178.75F, PLAYER_POS_Y_1, -1);
					}
					else if (firstPositionPlayersCount == 2 && match.Players.Count == 2) {
						MySprite.setXY(player, 0, PLAYER_POS_Y_2, -1);
					}
					else {
						// With three shared winners, the first is centered above and the other two
						// sit below at -178.75 and 178.75.
						MySprite.setXY(player, -178.75F, PLAYER_POS_Y_2, -1);
					}
				}
				else if (playerPos == 2) {
					if (firstPositionPlayersCount == 4) {
						MySprite.setXY(player, -178.75F, PLAYER_POS_Y_2, -1);
					}
					else {
						MySprite.setXY(player, 178.75F, PLAYER_POS_Y_2, -1);
					}
				}
				else if (playerPos == 3) {
					MySprite.setXY(player, 178.75F, PLAYER_POS_Y_2, -1);
				}
				playerViewIndex++;
			}

			// Second Positions
			List<IGamePlayer> secondPositionPlayers = matchResult.SecondPositionPlayers;
			int secondPositionPlayersCount = secondPositionPlayers.Count;
			// A single second place moves further left as the match grows: x 0, -178.75 or -275
			// for 2, 3 or 4 players.
			if (secondPositionPlayersCount == 1) {
				GameObject player = GetPlayerSummaryView(playerViewIndex).gameObject;
				if (match.Players.Count == 2) {
					MySprite.setXY(player, 0, PLAYER_POS_Y_2, -1);
				}
				else if (match.Players.Count == 3) {
					MySprite.setXY(player, -178.75F, PLAYER_POS_Y_2, -1);
				}
				else if (match.Players.Count == 4) {
					MySprite.setXY(player, -275F, PLAYER_POS_Y_2, -1);
				}
				playerViewIndex++;
			}
			else if (secondPositionPlayersCount == 2) {
				// 1st poser
				GameObject firstPlayer = GetPlayerSummaryView(playerViewIndex).gameObject;
				// Two players tied for second share the lower row at ±178.75.
				MySprite.setXY(firstPlayer, -178.75F, PLAYER_POS_Y_2, -1);
				playerViewIndex++;
				// 2nd poser
				GameObject secondPlayer = GetPlayerSummaryView(playerViewIndex).gameObject;
				MySprite.setXY(secondPlayer, 178.75F, PLAYER_POS_Y_2, -1);
				playerViewIndex++;
			}

			// Third Positions
			List<IGamePlayer> thirdPositionPlayers = matchResult.ThirdPositionPlayers;
			int thirdPositionPlayersCount = thirdPositionPlayers.Count;
			if (thirdPositionPlayersCount == 1) {
				// Third place goes to the right in three-player matches and to the center
				// otherwise.
				if (match.Players.Count == 3) {
					GameObject player = GetPlayerSummaryView(playerViewIndex).gameObject;
					MySprite.setXY(player, 178.75F, PLAYER_POS_Y_2, -1);
					playerViewIndex++;
				}
				else {
					GameObject player = GetPlayerSummaryView(playerViewIndex).gameObject;
					MySprite.setXY(player, 0, PLAYER_POS_Y_2, -1);
					playerViewIndex++;
				}
			}

			// Fourth Positions
			if (matchResult.FourthPositionPlayers.Count == 1) {
				GameObject player = GetPlayerSummaryView(playerViewIndex).gameObject;
				// A fourth place takes the right end of the lower row.
				MySprite.setXY(player, PLAYER_POS_X, PLAYER_POS_Y_2, -1);
				playerViewIndex++;
			}
		}

		private void PlaySound() {
			// Offline matches always play the win sound. Online draws play the lose/tie sound even
			// for the session player.
			if (matchFinishInfo.Match.IsOffline()) {
				fxManager.Play("Match Win");
			}
			else if (matchFinishInfo.MatchResult.IsDraw()) {
				fxManager.Play("Match Lose Tie");
			}
			else {
				if (matchFinishInfo.MatchResult.HasPlayerWon(session.Player)) {
					fxManager.Play("Match Win");
				}
				else {
					fxManager.Play("Match Lose Tie");
				}
			}
		}

		private void RenderConfetti() {
			// Confetti plays only for an online, non-draw win by the session player.
			if (match.IsOnline() && matchResult.HasPlayerWon(session.Player) && matchResult.IsDraw() == false) {
				MySprite.Activate(this.particlesConfetti.gameObject);
			}
		}

		private void RenderRibbon() {
			this.ribbon.Render(matchFinishInfo);
			RenderConfetti();
		}

		/// <summary>
		/// Indices 0–3 map to the four cards, and any other index returns player4.
		/// </summary>
		private PlayerSummaryView GetPlayerSummaryView(int index) {
			if (index == 0) {
				return player1;
			} 
			else if (index == 1) {
				return player2;
			}
			else if (index == 2) {
				return player3;
			}
			else if (index == 3) {
				return player4;
			}
			return player4;
		}
	}
}
