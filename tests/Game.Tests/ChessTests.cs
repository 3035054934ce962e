using System.Linq;
using CoreNS;
using GameNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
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

		[Fact]
		public void HotSeatFoolsMateIsWonByBlack()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch match = ChessMatch.Offline(run, againstComputer: false);

				match.Play("f2f3", "e7e5", "g2g4", "d8h4");

				Assert.True(match.Ended);
				Assert.Equal("Player 2", match.Winner.Username);
				Assert.Equal(new[] { "Player 1 f3", "Player 2 e5", "Player 1 g4", "Player 2 h4" }, match.Shown);
				run.StepUntil(() => match.Finished);
			}
		}

		[Fact]
		public void OnlineMovesGoOutAsGAndTheOpponentsComeBackUntilTheResult()
		{
			using (GameRun run = new GameRun("online.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				Assert.Equal("Ana", run.Get<ISession>().Player.Username);
				using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
				{
					run.Get<ISceneController>().GoToCustomVenue();
					run.StepToScene(SceneController.CUSTOM_VENUE_SCENE_NAME);
					run.Dispatcher<CustomVenueStrange>().Dispatch("ON_PLAY_NOW_VENUE_SELECTED", run.Get<ApplicationConfiguration>().VenueConfiguration.Find("Passport"));
					run.StepToScene(SceneController.LIMBO_SCENE_NAME);
					run.StepToScene(SceneController.MATCH_SCENE_NAME);
					ChessMatch match = new ChessMatch(run);

					match.Play("e2e4", "d2d4", "d1h5");
					run.StepUntil(() => run.Received().Contains("MRx"));

					Assert.Equal(new[] { "Ana e4", "Bob f6", "Ana d4", "Bob g5", "Ana h5" }, match.Shown);
					Assert.Equal("Ana", match.Winner.Username);
					Assert.Equal(3, run.Received().Count(command => command == "G"));
					Assert.Contains("\"a\":[\"Ana\"]", run.Server.Requests.Last(r => r.Command == "MRx").Params);
				}
			}
		}
	}
}
