using System;
using System.IO;
using System.Linq;
using CoreNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The account jobs, each from the start through the views' own clicks, against the server
	/// stand-in answering from account.json: a login by name is a full player of that name, an
	/// anonymous one a guest, and mallory's password is always wrong.
	/// </summary>
	public class AccountTests
	{
		const string LoginView = "LoginStrange/LoginView";
		const string EmailPanel = "LoginStrange/Login/Login Email Panel";
		const string RegisterPanel = "LoginStrange/Login/Register Email Panel";

		static string Params(GameRun run, string command)
		{
			return run.Server.Requests.Last(r => r.Command == command).Params;
		}

		[Fact]
		public void TheNextStartLogsInWithTheStoredSessionToken()
		{
			string prefs;
			using (GameRun first = new GameRun("account.json"))
			{
				first.LogInFromHome("ana", "secret1");
				first.StepToHomeAs("ana");
				prefs = Application.persistentDataPath;
			}
			using (GameRun run = new GameRun("account.json"))
			{
				Application.persistentDataPath = prefs;
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				Assert.Equal("$login", run.Server.Requests[0].Command);
				Assert.Equal("ana", run.Server.Requests[0].User);
				Assert.Contains("\"sessiontoken\":\"" + run.Get<IEncripter>().Encode("t1") + "\"", run.Server.Requests[0].Params);
				Assert.False(run.Player().IamAnyKindGuest());
			}
		}

		[Fact]
		public void AWrongPasswordLandsInLoginWithAPromptAndTheRightOneGoesHome()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.ToLoginScene();
				run.View<LoginView>(LoginView).LoginWithEmail();
				run.Step(2);
				run.Type(EmailPanel + "/Email Nick", "mallory");
				run.Type(EmailPanel + "/Password", "wrong2");
				run.View<LoginWithEmailView>(EmailPanel).Login();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);

				Assert.Equal(Trans.Login.error_login_bad_credentials, run.View<NotificationPanelView>("CoreStrange/Notification Panel").mainText.text);
				Assert.Equal(SceneController.LOGIN_SCENE_NAME, Application.loadedLevelName);
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.Type(EmailPanel + "/Email Nick", "ana");
				run.Type(EmailPanel + "/Password", "secret1");
				run.View<LoginWithEmailView>(EmailPanel).Login();
				run.StepToHomeAs("ana");

				Assert.Contains("\"password\":\"" + run.Get<IEncripter>().Encode("secret1") + "\"", Params(run, "$login"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void RegisteringByEMailAfterATakenNickLogsInTheNewPlayer()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.ToLoginScene();
				run.View<LoginView>(LoginView).LoginWithEmail();
				run.Step(2);
				run.View<LoginWithEmailView>(EmailPanel).GoToRegisterWithEmail();
				run.Step(2);
				run.Type(RegisterPanel + "/Nick", "ana");
				run.Type(RegisterPanel + "/Email", "ana@mail.es");
				run.Type(RegisterPanel + "/Password", "secret1");
				run.View<RegisterWithEmailView>(RegisterPanel).SelectWoman();
				run.View<RegisterWithEmailView>(RegisterPanel).Register();
				run.StepUntil(() => Host.Commands.Find(RegisterPanel + "/errorRegister") != null);

				Assert.Equal("{\"username\":\"ana\",\"email\":\"ana@mail.es\",\"password\":\"secret1\",\"sex\":\"woman\",\"country\":\"GB\",\"language\":\"English\"}", Params(run, "R"));
				run.Type(RegisterPanel + "/Nick", "anna");
				run.View<RegisterWithEmailView>(RegisterPanel).Register();
				run.StepToHomeAs("anna");

				Assert.Equal(2, run.Received().Count(c => c == "R"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void ANewFacebookUserPicksANickTheServerAcceptsAndIsLoggedIn()
		{
			const string FacebookPanel = "LoginStrange/Login/Register Facebook Panel";
			using (AccountSteps.FacebookUser("f1:Ana Fb"))
			using (GameRun run = new GameRun("account.json"))
			{
				run.ToLoginScene();
				run.View<LoginView>(LoginView).LoginWithFacebook();
				run.StepUntil(() => Host.Commands.Find(FacebookPanel) != null);
				run.Step(2);

				Assert.StartsWith("{\"A\":\"Ana Fb\",\"B\":\"f1\",", Params(run, "LFr"));
				run.Type(FacebookPanel + "/Nick", "ana");
				run.View<RegisterWithFacebookView>(FacebookPanel).Register();
				run.StepUntil(() => Host.Commands.Find(FacebookPanel + "/errorNick") != null);
				run.Type(FacebookPanel + "/Nick", "anafb");
				run.View<RegisterWithFacebookView>(FacebookPanel).Register();
				run.StepToHomeAs("anafb");

				Assert.StartsWith("{\"A\":\"anafb\",\"B\":\"f1\",", Params(run, "RFr"));
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
