/*
 * Two account checks against the account.json replies. One drops a player signed in through
 * Facebook and then signs in to Facebook again from the Login scene. The other tries a taken nick,
 * then a free one, as a registered guest.
 */
using System.Linq;
using CoreNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The rules and error paths the account jobs rest on, against account.json.
	/// </summary>
	public class AccountRulesTests
	{
		[Fact]
		public void AGuestWhoseConnectionDroppedIsLoggedInAsANewGuestSoTheLoginScenesRequestsGoOut()
		{
			using (AccountSteps.FacebookUser("f1:Ana Fb"))
			using (GameRun run = new GameRun("account.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.OtherDevice("Drop", run.Player().Username, null);
				run.StepToScene(SceneController.RESCONNECTION_SCENE_NAME);
				run.StepToScene(SceneController.LOGIN_SCENE_NAME);
				run.StepUntil(() => run.Get<ISmartfoxServerMediator>().MySelf != null);
				run.Step(2);
				run.View<LoginView>("LoginStrange/LoginView").LoginWithFacebook();
				run.Step(2);

				// Single throws unless exactly one LFr request went out. Its user must be a new
				// Guest# name, different from the user of the run's first request.
				string guest = run.Server.Requests.Single(r => r.Command == "LFr").User;
				Assert.StartsWith("Guest#", guest);
				Assert.NotEqual(run.Server.Requests[0].User, guest);
			}
		}

		[Fact]
		public void ARegisteredGuestsTakenNameShowsAnErrorAndAFreeOneLogsItInUnderIt()
		{
			const string Panel = AccountSteps.LiveRegister;
			using (GameRun run = new GameRun("account.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").GoToLogin();
				run.Step(2);
				run.View<GuestLiveRegisterView>(Panel).RegisterAsGuest();
				run.ToLiveRegisterAsRegisteredGuest();
				run.Type(Panel + "/Nick", "bob");
				run.View<GuestLiveRegisterView>(Panel).OldGuestRegister();
				// The taken name only shows errorIosRegister, so the same panel takes the retry.
				run.StepUntil(() => Host.Commands.Find(Panel + "/errorIosRegister") != null);

				run.Type(Panel + "/Nick", "ana");
				run.View<GuestLiveRegisterView>(Panel).OldGuestRegister();
				run.StepToHomeAs("ana");

				// Both names reach Dfun in typing order, and the refused one comes first.
				Assert.Equal(new[] { "{\"A\":\"bob\"}", "{\"A\":\"ana\"}" }, run.Server.Requests.Where(r => r.Command == "Dfun").Select(r => r.Params));
				Assert.Contains(run.Get<IEncripter>().Encode("t1"), run.Server.Requests.Last(r => r.Command == "$login").Params);
			}
		}
	}
}
