using System.Linq;
using CoreNS;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Challenges sent from Bob's buttons in the users online list and received at Home, and what
	/// the summary panels offer once a match is over (chess.json; Bob's own client where he acts).
	/// </summary>
	public class ChallengeTests
	{
		static void ChallengedByBob(GameRun run, Opponent bob)
		{
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			bob.Send("Cplr", SFSObject.NewFromJsonData("{\"a\": \"c1\", \"b\": [\"Bob\", \"" + ChessSteps.Me(run) + "\"], \"c\": \"Passport\", \"d\": [\"Time4_2\", \"Players2Mode\"], \"e\": false, \"f\": \"default\"}"));
			run.StepUntil(() => GameRun.Shown("HomeStrange/Challenge/Challenge Panel/Received"));
		}

		[Fact]
		public void AChallengeSentAtAVenueIsConfirmedAndStartsTheMatch()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				SocialSteps.ButtonsOf(run, "Bob").Challenge();
				run.StepUntil(() => GameRun.Shown("HomeStrange/Challenge/Challenge Panel/Select Venue"));

				ChallengeWidgetView panel = run.View<ChallengeWidgetView>("HomeStrange/Challenge/Challenge Panel");
				panel.SelectVenue(panel.venueButtons[0].gameObject);
				run.StepToScene(SceneController.MATCH_SCENE_NAME);

				string sent = run.Server.Requests.Single(r => r.Command == "Cplr").Params;
				Assert.Contains("\"b\":[\"" + ChessSteps.Me(run) + "\",\"Bob\"],\"c\":\"Passport\"", sent);
				Assert.Equal(new[] { ChessSteps.Me(run), "Bob" }, run.Get<IMatchManager>().Match.Players.Select(p => p.Username));
				Assert.Null(run.Get<IChallengeManager>().NextChallenge);
				Assert.Empty(run.Exceptions);
			}
		}

		/// <summary>
		/// The custom challenge from Bob's buttons: a venue, a time mode chosen on the form that the
		/// panel instantiates, the confirm.
		/// </summary>
		[Fact]
		public void ACustomChallengeSentFromTheFormIsConfirmedAndStartsTheMatch()
		{
			using (GameRun run = new GameRun("chess.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				SocialSteps.ButtonsOf(run, "Bob").CustomChallenge();
				string path = "HomeStrange/Challenge/Custom Challenge Panel";
				run.StepUntil(() => GameRun.Shown(path + "/Venues/Passport") && run.View<UISprite>(path + "/Venues/Passport").spriteName == "limbo-venue-passport");
				CustomChallengeWidgetView panel = run.View<CustomChallengeWidgetView>(path);

				panel.SelectVenue(panel.venueButtons[0].gameObject);
				run.Step(2);
				run.View<FormOptionView>(path + "/Game Modes/Custom Match Form/Time/Time5_3").OnClickNGUI(null);
				panel.ConfirmChallenge();
				run.StepToScene(SceneController.MATCH_SCENE_NAME);

				string sent = run.Server.Requests.Single(r => r.Command == "Cctr").Params;
				Assert.Contains("\"b\":[\"" + ChessSteps.Me(run) + "\",\"Bob\"],\"c\":\"Passport\"", sent);
				Assert.Contains("\"d\":[\"Time5_3\",\"Players2Mode\"],\"e\":true,\"f\":\"custom\"", sent);
				Assert.Equal("Time5_3", run.Get<IMatchManager>().Match.TypeModeA.Name);
				Assert.Contains(run.Get<IMatchManager>().Match.Players, p => p.Username == "Bob");
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AChallengeFromBobOpensThePanelAndAcceptedStartsTheMatch()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChallengedByBob(run, bob);
				Assert.Equal("Bob", run.View<UILabel>("HomeStrange/Challenge/Challenge Panel/Name").text);

				run.View<ChallengeWidgetView>("HomeStrange/Challenge/Challenge Panel").ConfirmCurrentChallenge();
				run.StepToScene(SceneController.MATCH_SCENE_NAME);

				Assert.Equal("{\"a\":\"c1\"}", run.Server.Requests.Single(r => r.Command == "Ccfr").Params);
				Assert.Contains(run.Get<IMatchManager>().Match.Players, p => p.Username == "Bob");
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AChallengeFromBobRejectedOnThePanelSendsCrjr()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChallengedByBob(run, bob);

				run.View<ChallengeWidgetView>("HomeStrange/Challenge/Challenge Panel").RejectCurrentChallenge();
				run.Step(60);

				Assert.Equal("{\"a\":\"c1\"}", run.Server.Requests.Single(r => r.Command == "Crjr").Params);
				Assert.Null(run.Get<IChallengeManager>().NextChallenge);
				Assert.False(GameRun.Shown("HomeStrange/Challenge/Challenge Panel"));
				Assert.Equal(SceneController.HOME_SCENE_NAME, Application.loadedLevelName);
			}
		}

		static MatchSummaryResultView DrawnWithBob(GameRun run, Opponent bob)
		{
			ChessSteps.DrawAcceptedByBob(run, bob);
			run.StepUntil(() => GameRun.Shown("GameStrange/Game/Match Summary Result Panel"), 600);
			run.Step(2);
			return run.View<MatchSummaryResultView>("GameStrange/Game/Match Summary Result Panel");
		}

		/// <summary>
		/// A draw online gives back the bet less the house's quarter and 40 points; the rematch
		/// is a challenge of the same players, which Play Again then withdraws.
		/// </summary>
		[Fact]
		public void AfterAnOnlineDrawRematchThenPlayAgainGoToTheVenues()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				MatchSummaryResultView result = DrawnWithBob(run, bob);
				ISessionPlayer me = run.Get<ISession>().Player;
				Assert.Equal(1000 - 100 + 75, me.Coin.Amount);
				Assert.Equal(700 + 40, me.Score.Amount);

				result.Rematch();
				run.StepUntil(() => run.Received().Contains("Crmctr"));
				Assert.Contains("\"f\":\"rematch\"", run.Server.Requests.Single(r => r.Command == "Crmctr").Params);
				Assert.False(GameRun.Shown("GameStrange/Game/Match Summary Result Panel/Buttons/Rematch"));

				result.PlayAgain();
				run.StepToScene(SceneController.CUSTOM_VENUE_SCENE_NAME);

				Assert.Contains("Crjr", run.Received());
				Assert.Contains("Cunarr", run.Received());
				Assert.Null(run.Get<IChallengeManager>().NextChallenge);
			}
		}

		/// <summary>
		/// Bob as the default replies play him is an NPC of the match's room: he accepts the draw
		/// at once, then refuses the rematch by himself (his bubble on the result panel).
		/// </summary>
		[Fact]
		public void AfterADrawAnNpcRefusesTheRematchByHimself()
		{
			const string Panel = "GameStrange/Game/Match Summary Result Panel";
			using (GameRun run = new GameRun())
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				ChessMatch match = ChessSteps.PlayNow(run);
				run.StepUntil(() => match.HumanToMove);
				ChessSteps.Options(run).ProposeDraw(null);
				// The user answers the confirm once it is on screen.
				run.Step(60);
				ChessSteps.Answer(run, accept: true);
				run.StepUntil(() => GameRun.Shown(Panel), 1500);
				run.Step(2);
				Assert.False(GameRun.Shown(Panel + "/Player 2/Bubble"));

				run.StepUntil(() => GameRun.Shown(Panel + "/Player 2/Bubble"), 660);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AfterAnOnlineDrawGoToHomeGoesHome()
		{
			using (GameRun run = new GameRun("chess.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				DrawnWithBob(run, bob).GoToHome();
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				Assert.Contains("\"Bob\"", run.Server.Requests.Single(r => r.Command == "Cunarr").Params);
				Assert.Empty(run.Exceptions);
			}
		}

		/// <summary>
		/// A won online match (online.json, Bob's client in the room) offers the share on the
		/// result panel; with FB_USER signed in, the Facebook gateway's share promise is resolved,
		/// all the game keeps of a share.
		/// </summary>
		[Fact]
		public void AWonOnlineMatchIsSharedOnFacebookFromTheResultPanel()
		{
			using (AccountSteps.FacebookUser("fb1:Ana"))
			using (GameRun run = new GameRun("online.json"))
			using (Opponent bob = new Opponent(run.Server.Port, "Bob"))
			{
				ChessSteps.PlayNow(run).Play("e2e4", "d2d4", "d1h5");
				string panel = "GameStrange/Game/Match Summary Result Panel";
				run.StepUntil(() => GameRun.Shown(panel + "/Buttons/Share"), 1500);
				run.Step(2);
				Assert.True(GameRun.Shown(panel + "/Buttons/Share"));

				run.View<MatchSummaryResultView>(panel).ShareOnFacebook();

				bool shared = false;
				IFacebookGateaway facebook = run.Get<IFacebookGateaway>();
				var share = (uPromise.Deferred<FacebookShareResult>)facebook.GetType()
					.GetField("deferredShare", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(facebook);
				share.Promise.Done(() => shared = true);
				Assert.True(shared);
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
