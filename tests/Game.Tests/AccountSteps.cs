// Test helper: the account jobs' clicks and typing, and another device of the same player.
using System;
using System.Threading;
using CoreNS;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;

namespace Game.Tests
{
	static class AccountSteps
	{
		public const string LiveRegister = "HomeStrange/Login/Guest Life Regiter";

		public static void Type(this GameRun run, string path, string text)
		{
			run.View<UIInput>(path).value = text;
		}

		public static ISessionPlayer Player(this GameRun run)
		{
			return run.Get<ISession>().Player;
		}

		/// <summary>
		/// From Home, as the guest of the start: the live-register panel's e-mail login.
		/// </summary>
		public static void LogInFromHome(this GameRun run, string nick, string password)
		{
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			run.View<HomeView>("HomeStrange/HomeView").GoToLogin();
			run.StepUntil(() => Host.Commands.Find(LiveRegister) != null);
			run.Step(2);
			run.View<GuestLiveRegisterView>(LiveRegister).GoToLoginWithEmail();
			run.Type(LiveRegister + "/Login/Nick Or Email", nick);
			run.Type(LiveRegister + "/Login/Password", password);
			run.View<GuestLiveRegisterView>(LiveRegister).LoginWithEmail();
		}

		/// <summary>
		/// A wrong password (the server answers mallory's with a bad credential) leads to the
		/// Login scene.
		/// </summary>
		public static void ToLoginScene(this GameRun run)
		{
			run.LogInFromHome("mallory", "wrong1");
			run.StepToScene(SceneController.LOGIN_SCENE_NAME);
		}

		/// <summary>
		/// Steps until the player of that name is logged in and a Home scene loaded after it.
		/// </summary>
		public static void StepToHomeAs(this GameRun run, string name)
		{
			GameObject before = Host.Commands.Find("HomeStrange");
			run.StepUntil(() => run.Player() != null && run.Player().Username == name
				&& Host.Commands.Find("HomeStrange/HomeView") != null && !ReferenceEquals(Host.Commands.Find("HomeStrange"), before));
		}

		/// <summary>
		/// Back at Home as the registered guest G_Guest#1, the live-register panel: Home suggests
		/// it one visit in four, else playing online (above level 4) asks for it.
		/// </summary>
		public static void ToLiveRegisterAsRegisteredGuest(this GameRun run)
		{
			run.StepToHomeAs("G_Guest#1");
			run.Step(2);
			if (Host.Commands.Find(LiveRegister) == null)
			{
				run.View<HomeView>("HomeStrange/HomeView").GoToCustomVenue();
				run.Step(2);
			}
		}

		/// <summary>
		/// The player's other device: a client of its own that sends one extension request with
		/// "to" (a user) and "a" (a reason) for the replies file to act on that user.
		/// </summary>
		public static void OtherDevice(this GameRun run, string command, string to, string reason)
		{
			SmartFox device = new SmartFox();
			device.Connect(new ConfigData { Host = "127.0.0.1", Port = run.Server.Port, Zone = "css" });
			SpinWait.SpinUntil(() => device.IsConnected, 5000);
			ISFSObject parameters = SFSObject.NewInstance();
			parameters.PutUtfString("to", to);
			if (reason != null)
				parameters.PutUtfString("a", reason);
			device.Send(new LoginRequest(to + " device", "", "css", SFSObject.NewInstance()));
			device.Send(new ExtensionRequest(command, parameters));
			run.Step(2);
			device.Disconnect();
		}

		/// <summary>
		/// The Facebook user that a sign-in signs in, and his invitable friends, until disposed.
		/// </summary>
		public static IDisposable FacebookUser(string user, string friends = null)
		{
			Environment.SetEnvironmentVariable("FB_USER", user);
			Environment.SetEnvironmentVariable("FB_FRIENDS", friends);
			return new Reset();
		}

		sealed class Reset : IDisposable
		{
			public void Dispose()
			{
				Environment.SetEnvironmentVariable("FB_USER", null);
				Environment.SetEnvironmentVariable("FB_FRIENDS", null);
			}
		}
	}
}
