/*
 * Drives each account job end to end through GameRun, stepping scenes, calling view methods and
 * typing into UIInput paths. It then checks what went out through run.Server.Requests and what
 * came back through run.Received(). The panel paths kept as constants must match the hierarchy
 * that Host.Commands.Find searches. Where a test ends with an empty run.Exceptions, any exception
 * thrown during the run fails it. The $login password and session token are matched as IEncripter
 * encodes them, while the R, Bcctg, Cemr and Cwr params carry passwords as typed.
 */
using System.Collections.Generic;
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

		/// <summary>
		/// Last throws when no request with that command was sent, so this also asserts the command
		/// went out. If it was sent more than once, the latest one counts.
		/// </summary>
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
				// Kept so the second run reads the data the first run stored after ana's login.
				prefs = Application.persistentDataPath;
			}
			using (GameRun run = new GameRun("account.json"))
			{
				// Set before any step, so the start finds the stored token. Its first request is
				// then a token login as ana, not a guest login.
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

				// The prompt offers a single button, and the scene stays Login until the retry.
				Assert.NotNull(Host.Commands.Find("CoreStrange/Notification Panel/button1"));
				Assert.Null(Host.Commands.Find("CoreStrange/Notification Panel/button2"));
				Assert.Equal(SceneController.LOGIN_SCENE_NAME, Application.loadedLevelName);
				// The prompt is closed before the second attempt, which reuses the same email
				// panel.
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

				// The fields are sent as typed, the sex comes from SelectWoman, and country GB and
				// language English come from no field this test fills.
				Assert.Equal("{\"username\":\"ana\",\"email\":\"ana@mail.es\",\"password\":\"secret1\",\"sex\":\"woman\",\"country\":\"GB\",\"language\":\"English\"}", Params(run, "R"));
				run.Type(RegisterPanel + "/Nick", "anna");
				run.View<RegisterWithEmailView>(RegisterPanel).Register();
				run.StepToHomeAs("anna");

				// Two R replies arrive, one for each Register click.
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

				// FB_USER "f1:Ana Fb" splits into id f1 and name Ana Fb, which LFr sends as B and
				// A.
				Assert.StartsWith("{\"A\":\"Ana Fb\",\"B\":\"f1\",", Params(run, "LFr"));
				run.Type(FacebookPanel + "/Nick", "ana");
				run.View<RegisterWithFacebookView>(FacebookPanel).Register();
				// The nick ana is taken, so errorNick shows and the panel stays open for another
				// nick.
				run.StepUntil(() => Host.Commands.Find(FacebookPanel + "/errorNick") != null);
				run.Type(FacebookPanel + "/Nick", "anafb");
				run.View<RegisterWithFacebookView>(FacebookPanel).Register();
				run.StepToHomeAs("anafb");

				// RFr carries the chosen nick with the same Facebook id.
				Assert.StartsWith("{\"A\":\"anafb\",\"B\":\"f1\",", Params(run, "RFr"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AKnownFacebookUserIsLoggedInWithTheTokenTheServerGives()
		{
			using (AccountSteps.FacebookUser("f1:Ana Fb"))
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").GoToLogin();
				run.Step(2);
				run.View<GuestLiveRegisterView>(AccountSteps.LiveRegister).LoginWithFacebook();
				// No replies file is named for this run, yet the player still ends up named after
				// the Facebook name.
				run.StepToHomeAs("Ana Fb");

				Assert.Contains("\"sessiontoken\":\"" + run.Get<IEncripter>().Encode("t1") + "\"", Params(run, "$login"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void PlayingAsAGuestRegistersOneAndLogsItIn()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.ToLoginScene();
				run.View<LoginView>(LoginView).LoginAsGuest();
				// Rguestr sends an empty username, but the player lands as G_mallory, so the name
				// comes from the server's answer.
				run.StepToHomeAs("G_mallory");

				Assert.Equal("{\"username\":\"\",\"sex\":\"undefined\",\"language\":\"English\"}", Params(run, "Rguestr"));
				Assert.True(run.Player().IamRegisteredGuest());
				Assert.True(run.Get<IPlayerLoginDtoRepository>().ExistsGuest());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AGuestRegistersThroughTheLiveRegisterPanelAndThenBindsAnEMail()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").GoToLogin();
				run.Step(2);
				run.View<GuestLiveRegisterView>(AccountSteps.LiveRegister).RegisterAsGuest();
				run.StepUntil(() => run.Player().IamRegisteredGuest());

				Assert.True(run.Get<IPanelLoader>().IsBufferEmpty(), "the panel closes when the login lands");
				run.ToLiveRegisterAsRegisteredGuest();
				// As a registered guest, the panel opens without its Main section.
				Assert.Null(Host.Commands.Find(AccountSteps.LiveRegister + "/Main"));
				run.Type(AccountSteps.LiveRegister + "/Register/Nick", "ana");
				run.Type(AccountSteps.LiveRegister + "/Register/Email", "ana@mail.es");
				run.Type(AccountSteps.LiveRegister + "/Register/Password", "secret1");
				run.View<GuestLiveRegisterView>(AccountSteps.LiveRegister).RegisterwithEmail();
				run.StepToHomeAs("ana");

				// The current guest name goes as A, the typed fields as B to D, and E is "man",
				// which this test never chooses.
				Assert.Equal("{\"A\":\"G_Guest#1\",\"B\":\"ana\",\"C\":\"ana@mail.es\",\"D\":\"secret1\",\"E\":\"man\"}", Params(run, "Bcctg"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void APlayerConfirmsTheAccountWithAnEMailOnceItIsAValidOne()
		{
			const string ConfirmPanel = "HomeStrange/Login/Complete Guest Register Panel";
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				Assert.NotNull(Host.Commands.Find("HomeStrange/HomeView/confirmAccountButton"));
				run.View<HomeView>("HomeStrange/HomeView").ShowConfirmAccount();
				run.Step(2);
				run.Type(ConfirmPanel + "/Email", "ana.mail.es");
				run.Type(ConfirmPanel + "/Password", "secret1");
				run.View<GuestLiveConfirmAccountView>(ConfirmPanel).ConfirmEmail();
				run.Step(2);

				// ana.mail.es has no @, so the client shows errorEmail and no Cemr reply arrives.
				Assert.NotNull(Host.Commands.Find(ConfirmPanel + "/errorEmail"));
				Assert.DoesNotContain("Cemr", run.Received());
				run.Type(ConfirmPanel + "/Email", "ana@mail.es");
				run.View<GuestLiveConfirmAccountView>(ConfirmPanel).ConfirmEmail();
				// The panel closing is the sign that the confirmation landed.
				run.StepUntil(() => Host.Commands.Find(ConfirmPanel) == null);

				Assert.Equal("{\"E\":\"ana@mail.es\",\"P\":\"secret1\"}", Params(run, "Cemr"));
				Assert.True(run.Player().HasAnyCredentialsValidated);
				run.StepUntil(() => run.Received().Contains("SyncPr"));
				// The confirm button goes only after the SyncPr reply has arrived.
				Assert.Null(Host.Commands.Find("HomeStrange/HomeView/confirmAccountButton"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void RecoveringThePasswordOpensTheResetPage()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.ToLoginScene();
				run.View<LoginView>(LoginView).LoginWithEmail();
				run.Step(2);
				// OpenedUrls collects the URLs opened while the action runs. Exactly one is
				// expected: the assets bundle URL plus /resetting/request.
				List<string> opened = GameRun.OpenedUrls(() => run.View<LoginWithEmailView>(EmailPanel).GoToRecoverPassword());

				Assert.Equal(new[] { run.Get<ISFSConfig>().AssetsBundleUrl() + "/resetting/request" }, opened);
			}
		}

		[Fact]
		public void ChoosingTheAvatarsGenderOpensTheAvatarometer()
		{
			const string GenderPanel = "HomeStrange/Login/Define Avatar Gender";
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				run.View<HomeView>("HomeStrange/HomeView").GoToAvatarometer();
				run.Step(2);
				run.View<DefineAvatarGenderView>(GenderPanel).SelectWoman();
				// SelectWoman switches the Woman sprite to the selected one before Submit sends
				// Dugr.
				Assert.Equal(DefineAvatarGenderView.SELECTED_SPRITE, run.View<UISprite>(GenderPanel + "/Woman").spriteName);
				run.View<DefineAvatarGenderView>(GenderPanel).Submit();
				run.StepToScene(SceneController.AVATAROMETER_SCENE_NAME);

				Assert.Equal("{\"A\":\"woman\"}", Params(run, "Dugr"));
				Assert.Contains("SyncPr", run.Received());
				Assert.True(run.Player().Sex.IsWoman());
			}
		}

		[Fact]
		public void AWrongCurrentPasswordIsRefusedAndTheRightOneChangesIt()
		{
			const string Settings = "HomeStrange/Settings Panel";
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				run.View<HomeView>("HomeStrange/HomeView").ShowSettings();
				run.Step(2);
				run.Type(Settings + "/Change Password/Old Password", "secret9");
				run.Type(Settings + "/Change Password/New Password", "secret2");
				run.View<SettingsView>(Settings).ChangePassword();
				// The run waits for the Cwr reply, then takes five more steps so that a late
				// reaction to it would show.
				run.StepUntil(() => run.Received().Contains("Cwr"));
				run.Step(5);

				// The refused change keeps token t1 and leaves the Change Password section open.
				Assert.Equal("t1", run.Player().SessionToken.Token);
				Assert.NotNull(Host.Commands.Find(Settings + "/Change Password"));

				run.Type(Settings + "/Change Password/Old Password", "secret1");
				run.View<SettingsView>(Settings).ChangePassword();
				// The right old password brings the new token t2.
				run.StepUntil(() => run.Player().SessionToken.Token == "t2");
				run.Step(2);

				Assert.Null(Host.Commands.Find(Settings + "/Change Password"));
				// The new password goes as A and the old one as B.
				Assert.Equal("{\"A\":\"secret2\",\"B\":\"secret1\"}", Params(run, "Cwr"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void TurningTheMusicOffSavesTheSettings()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				run.View<HomeView>("HomeStrange/HomeView").ShowSettings();
				run.Step(2);
				// Counted after the panel opens, so only the Ssr replies caused by the toggle are
				// measured.
				int saved = run.Received().Count(c => c == "Ssr");
				run.View<SettingsView>("HomeStrange/Settings Panel").ToggleMusic();
				run.Step(2);

				Assert.False(run.Get<ISession>().Settings.IsMusicEnable());
				// The settings travel as a JSON string inside the params, so their quotes show
				// escaped.
				Assert.Contains("\\\"music\\\":false", Params(run, "Ssr"));
				// Toggling the music yields exactly two more Ssr replies.
				Assert.Equal(saved + 2, run.Received().Count(c => c == "Ssr"));
			}
		}

		[Fact]
		public void ACountryRowChangesTheCountryAndALanguageRowTheLanguage()
		{
			const string Settings = "HomeStrange/Settings Panel";
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				run.View<HomeView>("HomeStrange/HomeView").ShowSettings();
				run.Step(2);
				// The rows are found by their child names, ES under Countries and Spanish under
				// Languages.
				run.View<SettingsView>(Settings).ChangeCountry(Host.Commands.Find(Settings + "/Countries/ES"));
				run.View<SettingsView>(Settings).ChangeLanguage(Host.Commands.Find(Settings + "/Languages/Spanish"));
				run.Step(2);

				Assert.Contains("\"ES\"", Params(run, "Ccr"));
				Assert.Contains("\\\"language\\\":\\\"Spanish\\\"", Params(run, "Ssr"));
				// The language change also reaches I2 localization, not just the saved settings.
				Assert.Equal("Spanish", I2.Loc.LocalizationManager.CurrentLanguage);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void LoggedInOnAnotherDeviceThePlayerLogsOutToANewGuest()
		{
			const string Reconnect = "ReconnectionStrange/ReconnectButtonView";
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				// The Kick goes to ana with the reason user_loging.
				run.OtherDevice("Kick", "ana", "user_loging");
				run.StepToScene(SceneController.RESCONNECTION_SCENE_NAME);
				run.StepUntil(() => Host.Commands.Find(Reconnect + "/Grid/Logout") != null);

				// In this case the reconnection view offers Logout but no Help.
				Assert.Null(Host.Commands.Find(Reconnect + "/Grid/Help"));
				run.View<ReconnectButtonView>(Reconnect).Logout();
				run.StepToScene(SceneController.LOGIN_SCENE_NAME);

				// Logging out sends a $login as a new Guest# user and clears the stored login, so
				// the next start is a guest again.
				Assert.StartsWith("Guest#", run.Server.Requests.Last(r => r.Command == "$login").User);
				Assert.True(run.Player().IamGuest());
				Assert.Null(run.Get<IPlayerLoginDtoRepository>().Find());
			}
		}

		/// <summary>
		/// bea is in a running match (account.json): Home's start takes her back to it ("EM"), the
		/// status is asked for ("MS", answered with "SM") and then the actions lost meanwhile
		/// ("LA"). Dropped once she is playing, she is logged in again with her token and the match
		/// is resumed the same way.
		/// </summary>
		[Fact]
		public void AfterADropAPlayerInAMatchIsLoggedInAgainAndBackInIt()
		{
			using (GameRun run = new GameRun("account.json"))
			{
				run.LogInFromHome("bea", "secret1");
				run.StepToScene(SceneController.MATCH_SCENE_NAME);
				run.StepUntil(() => run.Received().Contains("LA"), 600);
				run.OtherDevice("Drop", "bea", null);
				run.StepToScene(SceneController.RESCONNECTION_SCENE_NAME);
				run.StepToScene(SceneController.MATCH_SCENE_NAME);
				// A second LA means the match was resumed after the drop as well.
				run.StepUntil(() => run.Received().Count(c => c == "LA") == 2, 600);

				SmartFoxServer.Request login = run.Server.Requests.Last(r => r.Command == "$login");
				Assert.Equal("bea", login.User);
				Assert.Contains("\"sessiontoken\":\"" + run.Get<IEncripter>().Encode("t1") + "\"", login.Params);
				// EM comes back twice, once for each return to the match.
				Assert.Equal(2, run.Received().Count(c => c == "EM"));
				// After the relogin, the only requests to room Chess bea are MS then LA, in that
				// order.
				Assert.Equal(new[] { "MS", "LA" }, run.Server.Requests.SkipWhile(r => r != login).Where(r => r.Room == "Chess bea").Select(r => r.Command));
				Assert.Equal(SceneController.MATCH_SCENE_NAME, Application.loadedLevelName);
			}
		}

		[Fact]
		public void AnOutdatedClientIsSentToTheStoreToUpgrade()
		{
			using (GameRun run = new GameRun("upgrade.json"))
			{
				run.StepToScene(SceneController.UPGRADE_APPLICATION_NAME);
				run.Step(2);

				Assert.NotNull(Host.Commands.Find("UpgradeAppSceneStrange/UpgradeApplicationView/upgradeButton"));
				List<string> opened = GameRun.OpenedUrls(() => run.View<UpgradeApplicationView>("UpgradeAppSceneStrange/UpgradeApplicationView").UpgradeApp());

				// AndroidGameUrl.GetAppUrl builds the store URL from the zone name.
				Assert.Equal(new[] { AndroidGameUrl.GetAppUrl(run.Get<ISFSConfig>().ZoneName()) }, opened);
				// The outdated client gets only the $login reply and asks for nothing more.
				Assert.Equal(new[] { "$login" }, run.Received());
			}
		}
	}
}
