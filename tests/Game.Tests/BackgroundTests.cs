/*
 * Drives the game through the AvatarSlotsSteps, ShopSteps and ChessMatch helpers and checks what
 * it sends on its own, as the server sees it, and how it answers what the replies files push.
 * Pausing the engine stands for going to the background, and stepping frames stands for time
 * passing.
 */
using System.Linq;
using CoreNS;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// What goes on behind the user's back: the keep-alive, the background status, the
	/// player's status, the server's maintenance and disconnection notices, the resync debug
	/// switch, and the Match scene started on its own (background.json: the server answers the
	/// status with maintenance and going to the background with a disconnection).
	/// </summary>
	public class BackgroundTests
	{
		[Fact]
		public void TheKeepAliveGoesOutAsZEveryThreeMinutes()
		{
			using (GameRun run = AvatarSlotsSteps.Home("replies.json"))
			{
				// 10800 - 60 = 10740 steps stops short of the mark, so no Z yet; 120 more steps
				// pass it by 60, and exactly one Z must have gone out.
				run.Step(60 * 60 * 3 - 60);
				Assert.DoesNotContain("Z", run.Received());
				run.Step(120);
				Assert.Single(run.Received(), "Z");
			}
		}

		[Fact]
		public void GoingToTheBackgroundSendsPenbAndComingBackPexb()
		{
			using (GameRun run = AvatarSlotsSteps.Home("replies.json"))
			{
				Engine.Pause(true);
				// One step lets the pause handler's message go out before the last one received is
				// read.
				run.Step(1);
				Assert.Equal("Penb", run.Received().Last());

				Engine.Pause(false);
				run.Step(1);
				Assert.Equal("Pexb", run.Received().Last());
			}
		}

		[Fact]
		public void APlayerReportsItsStatusWithPsrOnHomeAndInAnOfflineMatch()
		{
			using (GameRun run = AvatarSlotsSteps.Home("background.json"))
			{
				// Single requires exactly one Psr while at Home; the match's own Psr is then the
				// last one.
				Assert.Equal("{\"A\":\"id\"}", run.Server.Requests.Single(r => r.Command == "Psr").Params);
				ChessMatch.Offline(run, true);
				Assert.Equal("{\"A\":\"fm\"}", run.Server.Requests.Last(r => r.Command == "Psr").Params);
			}
		}

		[Fact]
		public void TheServersMaintenanceNoticeShowsTheMaintenanceView()
		{
			using (GameRun run = AvatarSlotsSteps.Home("background.json"))
			{
				ServerUnderMaintenanceView view = run.View<ServerUnderMaintenanceView>("CoreStrange/Server Under Maintenance");
				// The view has no TweenAlpha until the notice arrives, so its appearance marks the
				// notice's handling.
				Assert.Null(view.GetComponent<TweenAlpha>());
				run.StepUntil(() => view.GetComponent<TweenAlpha>() != null);
				run.Step(30);

				Assert.Equal(1f, view.GetComponent<TweenAlpha>().to);
				Assert.Equal(SceneController.HOME_SCENE_NAME, Application.loadedLevelName);
			}
		}

		/// <summary>
		/// In the Limbo the notice (here the answer to its "L") first takes the player Home
		/// (shop.json's full player).
		/// </summary>
		[Fact]
		public void InTheLimboTheServersMaintenanceNoticeGoesHomeAndShowsTheView()
		{
			// Only the reply to L is swapped, so the notice arrives once the Limbo asks for a
			// match.
			using (GameRun run = ShopSteps.Home(replies => replies["L"] = JArray.Parse("[{\"cmd\": \"Sumanx\"}]")))
			{
				ServerUnderMaintenanceView view = run.View<ServerUnderMaintenanceView>("CoreStrange/Server Under Maintenance");
				ChessSteps.ToVenues(run);
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				run.StepToScene(SceneController.LIMBO_SCENE_NAME);
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				Assert.Null(view.GetComponent<TweenAlpha>());
				// The fade target of 1 shows the view fading in rather than out.
				run.StepUntil(() => view.GetComponent<TweenAlpha>() != null && view.GetComponent<TweenAlpha>().to == 1f);

				Assert.Single(run.Received(), "L");
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void ADisconnectionWithAReasonTakesItToTheReconnectionScene()
		{
			using (GameRun run = AvatarSlotsSteps.Home("background.json"))
			{
				Engine.Pause(true);
				// background.json answers the background notice with a disconnection that carries
				// the reason checked below.
				run.StepToScene(SceneController.RESCONNECTION_SCENE_NAME);

				Assert.Equal("user_loging", run.Get<ISmartfoxServerMediator>().DisconnectionReason.Reason);
			}
		}

		[Fact]
		public void TheResyncDebugSwitchStopsWhatIsSentToTheServer()
		{
			using (GameRun run = new GameRun())
			{
				ChessMatch.Offline(run, true);
				DebugResyncView debug = run.View<DebugResyncView>("GameStrange/Debug Resync");
				run.Step(2);
				debug.SwitchSendMessages();
				Assert.Equal("OFF", run.View<UILabel>("GameStrange/Debug Resync/Send-Messages/Send-Label").text);

				// With sending off, the pause's background notice must not raise the count.
				int sent = run.Received().Length;
				Engine.Pause(true);
				run.Step(2);
				Assert.Equal(sent, run.Received().Length);
			}
		}

		[Fact]
		public void StartedAtMatchWithoutTheCoreTheGameGoesToDebugMatch()
		{
			using (GameRun run = new GameRun(serverUp: false))
			{
				Engine.Shutdown();
				// Clearing the loaded flag after the shutdown makes the Match scene start as if
				// the core never ran.
				CoreContext.isLoaded = false;
				Engine.LoadScene(SceneController.MATCH_SCENE_NAME);
				run.StepToScene("DebugMatch");
			}
		}
	}
}
