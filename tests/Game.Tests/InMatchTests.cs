using System.Linq;
using System.Threading;
using CoreNS;
using GameNS;
using Sfs2X.Entities.Data;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// What the user does in an online match against Bob, whose own client sits in the room
	/// (chess.json): draws, leaving, phrases, the clock, friends and private chat.
	/// </summary>
	public class InMatchTests
	{
		[Fact]
		public void ADrawProposedAndAcceptedByTheOpponentEndsTheMatchDrawn()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessSteps.DrawAcceptedByBob(run, bob);

				Assert.Contains("\"a\":[\"" + ChessSteps.Me(run) + "\",\"Bob\"]", run.Server.Requests.Last(r => r.Command == "MRx").Params);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void ADrawOfferedByTheOpponentIsRejectedOrAcceptedFromTheConfirm()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				run.StepUntil(() => match.HumanToMove);

				bob.Send("Dpr");
				ChessSteps.Answer(run, accept: false);
				run.StepUntil(() => run.Received().Contains("Drr"));
				Assert.False(match.Ended);

				bob.Send("Dpr");
				ChessSteps.Answer(run, accept: true);
				run.StepUntil(() => match.Finished);

				Assert.Contains("Dar", run.Received());
			}
		}

		[Fact]
		public void LeavingTheMatchSendsQtpAndGoesHome()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				run.StepUntil(() => match.HumanToMove);

				ChessSteps.Options(run).LeaveMatch(null);
				ChessSteps.Answer(run, accept: true);
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				Assert.Equal("Chess 1", run.Server.Requests.Single(r => r.Command == "Qtp").Room);
			}
		}

		[Fact]
		public void APhraseGoesOutAsCmrAndShowsInTheSendersBubble()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				run.StepUntil(() => match.HumanToMove);

				run.View<ChatGameButtonView>("GameStrange/Chat Button").ToogleGameOptions();
				run.Step(1);
				run.View<ChatGameLayerRowView>("GameStrange/Chat/Row 0").SendChat();
				run.StepUntil(() => run.Received().Contains("Cmr"));

				Assert.True(GameRun.Shown("GameStrange/Players/Player 1/Bubble"));
				string said = ChessSteps.Player(run, 1).bubbleLabel.text;
				Assert.NotEmpty(said);
				Assert.Contains("\"B\":\"" + said + "\"", run.Server.Requests.Single(r => r.Command == "Cmr").Params);
				Assert.False(GameRun.Shown("GameStrange/Chat"));
			}
		}

		/// <summary>
		/// The turn timer that announces inactivity runs on the wall clock (TurnTimeManager), the
		/// chess clock on the game's frames: the user lets his clock run down to 2 s, moves, and
		/// after Bob's answer waits 2 s of real time, in frames slower than real time.
		/// </summary>
		[Fact]
		public void AnInactiveUserIsToldSoAndLosesWhenHisClockRunsOut()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessMatch match = ChessSteps.CustomMatch(run, "Time4_2", "Time5_3");
				run.StepUntil(() => match.HumanToMove);
				ChessPlayer me = match.Turns.GetTurnPlayer<ChessPlayer>();
				Assert.Equal(ChessSteps.Me(run), me.Username);
				run.StepUntil(() => me.seconds == 2, 12000);
				match.Drop("e2e4");
				run.StepUntil(() => run.Received().Contains("G"));
				bob.Send("G", SFSObject.NewFromJsonData("{\"AC\": {\"T\": \"m\", \"I\": 2, \"a\": 4, \"b\": 6, \"c\": 4, \"r\": 4, \"s\": 180}}"));
				run.StepUntil(() => match.HumanToMove && match.Turns.GetTurnPlayer() == me);

				run.StepUntil(() => { Thread.Sleep(60); return GameRun.Shown("CoreStrange/Inactivity Panel"); }, 55);
				Assert.Single(run.Server.Requests, r => r.Command == "G" && r.User == me.Username);
				run.View<InactivityPanelView>("CoreStrange/Inactivity Panel").ActiveAgain();
				Assert.False(GameRun.Shown("CoreStrange/Inactivity Panel"));
				run.StepUntil(() => run.Received().Contains("MRx"));

				Assert.Contains("\"a\":-1", run.Server.Requests.Last(r => r.Command == "G" && r.User == me.Username).Params);
				Assert.Contains("\"a\":[\"Bob\"],\"b\":[\"" + me.Username + "\"]", run.Server.Requests.Single(r => r.Command == "MRx").Params);
			}
		}

		/// <summary>
		/// The room says the user is already in its match (resync.json: "i" + name true): no bet
		/// is taken, the match status is asked for ("MS", answered with "SM"), and once it is
		/// applied the actions lost meanwhile ("LA").
		/// </summary>
		[Fact]
		public void BackInARunningMatchTheStatusThenTheLostActionsAreAskedFor()
		{
			using (GameRun run = new GameRun("resync.json"))
			{
				ChessSteps.PlayNow(run);
				run.StepUntil(() => run.Received().Contains("LA"), 600);

				Assert.Equal(new[] { "MS", "LA" }, run.Server.Requests.Where(r => r.Room == "Chess 1").Select(r => r.Command));
				Assert.Equal(1000, run.Get<ISession>().Player.Coin.Amount);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AFriendAddedFromTheMatchIsToldToTheRoomAndAPrivateChatStarts()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				ChessMatch match = ChessSteps.PlayNow(run);
				ChessPlayerSpriteView bob = run.View<ChessPlayerSpriteView>("GameStrange/Players/Player 2");
				run.Step(40);

				bob.gamePlayerOptionsView.Toggle();
				bob.gamePlayerOptionsView.AddOrRemoveFriend();
				run.StepUntil(() => run.Received().Contains("$objmsg"));

				IPlayer opponent = run.Get<IMatchManager>().Match.Players.Find(p => p.Username == "Bob");
				Assert.Contains("{\"f\":[\"Bob\"]}", run.Server.Requests.Single(r => r.Command == "Far").Params);
				Assert.True(run.Get<ISession>().Player.IsFriend(opponent));
				Assert.Contains("__MRU__", run.Server.Requests.Single(r => r.Command == "$objmsg").Params);

				bob.gamePlayerOptionsView.Toggle();
				bob.gamePlayerOptionsView.StartPrivateChat();

				Assert.Contains(run.Get<IChatContainer>().PrivateChats, chat => chat.Players.Exists(p => p.Username == "Bob"));
			}
		}
	}
}
