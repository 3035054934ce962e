using System;
using System.IO;
using System.Linq;
using CoreNS;
using GameNS;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The ways to a match from Home: online through the venues and the Limbo, with their gates,
	/// and offline through the forms, against the computer or on one device.
	/// </summary>
	public class ChessTests
	{
		[Fact]
		public void OfflineAgainstTheComputerEndsAsTheRulesDecide()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: true);
				System.Random choice = new System.Random(7);
				int asked = -1;

				run.StepUntil(() =>
				{
					if (match.HumanToMove && match.Logic.lastStatus.Count != asked)
					{
						asked = match.Logic.lastStatus.Count;
						ChessPlayer human = match.Turns.GetTurnPlayer<ChessPlayer>();
						var moves = human.pieces.Where(p => !p.dead)
							.SelectMany(p => match.Logic.GetAvailableDestinations(p).Select(d => ChessMatch.Square(p) + (char)('a' + d[0]) + (char)('1' + d[1])))
							.ToList();
						match.Drop(moves[choice.Next(moves.Count)]);
					}
					return match.Finished;
				}, 60000);

				IMatch played = run.Get<IMatchManager>().Match;
				Assert.Equal("Time3_1", played.TypeModeA.Name);
				Assert.Equal("Player 1", played.Players[0].Username);
				Assert.True(played.Players[1].IsCpu());
				Assert.Contains(match.Shown, move => move.StartsWith("Bot 1"));
				ChessPlayer toMove = match.Turns.GetTurnPlayer<ChessPlayer>();
				if (match.Winner != null)
				{
					Assert.NotEqual(toMove, match.Winner);
					Assert.True(match.Logic.IsPlayerInCheck(toMove));
					Assert.DoesNotContain(toMove.pieces, p => match.Logic.MayMovePiece(p));
				}
				else
				{
					Assert.NotEqual(string.Empty, match.Logic.IsDraw());
				}
				Assert.DoesNotContain("MRx", run.Received());
			}
		}

		/// <summary>
		/// Offline the summary pays no coins and no points, and Play Again goes back to the forms.
		/// </summary>
		[Fact]
		public void HotSeatFoolsMateIsWonByBlackAndPlayAgainGoesBackToTheForms()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);
				ISessionPlayer me = run.Get<ISession>().Player;

				match.Play("f2f3", "e7e5", "g2g4", "d8h4");

				Assert.True(match.Ended);
				Assert.Equal("Player 2", match.Winner.Username);
				Assert.Equal(new[] { "Player 1 f3", "Player 2 e5", "Player 1 g4", "Player 2 h4" }, match.Shown);
				run.StepUntil(() => GameRun.Shown("GameStrange/Game/Match Summary Panel/Offline Buttons"));
				Assert.Equal(1000, me.Coin.Amount);
				Assert.Equal(700, me.Score.Amount);
				run.View<MatchSummaryView>("GameStrange/Game/Match Summary Panel").PlayAgain();
				run.StepToScene(SceneController.CUSTOM_MATCH_SCENE_NAME);
			}
		}

		/// <summary>
		/// Bob's own client plays (online.json): the venues' Play Now, the Limbo, the match with the
		/// bet taken, then the moves as "G" until the mate pays the winner the pot less the house's
		/// quarter and 100 points.
		/// </summary>
		[Fact]
		public void OnlinePlayNowGoesThroughTheLimboTakesTheBetAndPaysTheWinner()
		{
			using (GameRun run = new GameRun("online.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessSteps.ToVenues(run);
				ISessionPlayer ana = run.Get<ISession>().Player;
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				run.StepToScene(SceneController.LIMBO_SCENE_NAME);
				run.StepToScene(SceneController.MATCH_SCENE_NAME);
				ChessMatch match = new ChessMatch(run);
				Assert.Equal(900, ana.Coin.Amount);

				match.Play("e2e4", "d2d4", "d1h5");
				run.StepUntil(() => run.Received().Contains("MRx") && match.Finished);

				Assert.Contains("\"venue\":\"Passport\"", run.Server.Requests.Single(r => r.Command == "L" && r.User != "Bob").Params);
				Assert.Equal(new[] { "Ana e4", "Bob f6", "Ana d4", "Bob g5", "Ana h5" }, match.Shown);
				Assert.Equal("Ana", match.Winner.Username);
				Assert.Contains("\"a\":[\"Ana\"]", run.Server.Requests.Last(r => r.Command == "MRx").Params);
				Assert.Equal(900 + 150, ana.Coin.Amount);
				Assert.Equal(100, ana.Score.Amount);
			}
		}

		/// <summary>
		/// Past the daily points limit ("MDpx", here after the match's first request) the win pays
		/// the coins and no points, and the player is saved all the same.
		/// </summary>
		[Fact]
		public void AWinPastTheDailyPointsLimitPaysAndSavesTheCoinsButNoPoints()
		{
			JObject replies = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "online.json")));
			((JArray)replies["IAr"]).Add(JObject.Parse("{\"cmd\": \"MDpx\", \"params\": {\"A\": \"Ana\", \"B\": \"css\", \"C\": \"Passport\"}}"));
			string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "online.json");
			File.WriteAllText(file, replies.ToString());
			using (GameRun run = new GameRun(file))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				ISessionPlayer ana = run.Get<ISession>().Player;
				int saved = 0;
				run.Dispatcher<CoreStrange>().AddListener("SESSION_PLAYER_SAVED", () => saved++);

				match.Play("e2e4", "d2d4", "d1h5");
				run.StepUntil(() => match.Finished);

				Assert.Equal(900 + 150, ana.Coin.Amount);
				Assert.Equal(0, ana.Score.Amount);
				Assert.Equal(1, saved);
			}
		}

		[Fact]
		public void CustomMatchOnlineSendsTheTimeModesLeftOnTheFormToTheLimbo()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessSteps.CustomMatch(run, "Time4_2", "Time5_3");

				Assert.Contains("\"modeA\":[\"Time3_1\"]", run.Server.Requests.Single(r => r.Command == "L").Params);
				Assert.Equal("Time3_1", run.Get<IMatchManager>().Match.TypeModeA.Name);
			}
		}

		/// <summary>
		/// Turist is VIP and level 5 (the player is neither); a player with 50 coins is short of
		/// Passport's 100; a guest may not play online.
		/// </summary>
		[Fact]
		public void ALockedVenueAPoorPlayerAndAGuestSendNoL()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessSteps.ToVenues(run);
				run.Step(2);
				Host.Commands.Run("click CustomVenueStrange/Venues/Scroll/Grid/Turist OnClick");
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				run.Step(120);

				Assert.Equal(SceneController.CUSTOM_VENUE_SCENE_NAME, Application.loadedLevelName);
				Assert.DoesNotContain("L", run.Received());
			}
			using (GameRun run = new GameRun("poor.json"))
			{
				ChessSteps.ToVenues(run);
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				ChessSteps.Answer(run, accept: true);
				run.Step(2);

				Assert.True(run.Get<IPanelLoader>().HasPanel("Shop/Chip Shop Panel"));
				Assert.True(GameRun.Shown("CustomVenueStrange/Shop/Chip Shop Panel"));
				Assert.DoesNotContain("L", run.Received());
			}
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").GoToCustomVenue();
				run.Step(60);

				Assert.True(GameRun.Shown("HomeStrange/Login/Guest Life Regiter"));
				Assert.Equal(SceneController.HOME_SCENE_NAME, Application.loadedLevelName);
			}
		}

		[Fact]
		public void TheHomeButtonInTheLimboSendsXAndGoesHome()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessSteps.ToVenues(run);
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				run.StepToScene(SceneController.LIMBO_SCENE_NAME);

				run.View<HomeButtonView>("LimboStrange/LimboView/Home Button").OnPressHome();
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				Assert.Contains("X", run.Received());
			}
		}
	}
}
