// Test helper: the social jobs' common steps, taken as the user takes them.
using System.Linq;
using CoreNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	static class SocialSteps
	{
		public const string Profile = "HomeStrange/User Profile Panel";
		public const string Online = "HomeStrange/Users Online Panel";
		public const string Highscores = "HomeStrange/Highscore Panel";
		public const string Matches = "HomeStrange/Matches List Panel";
		public const string Zone = "CoreStrange/Chat/Panel/Zone";

		/// <summary>
		/// Home as the guest the server gave, then a login by name through the live-register
		/// panel's login form, back at Home as that full player.
		/// </summary>
		public static void LogIn(GameRun run, string name)
		{
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			HomeView guestHome = run.View<HomeView>("HomeStrange/HomeView");
			run.LogInFromHome(name, "secret");
			run.StepUntil(() => guestHome == null && Host.Commands.Find("HomeStrange/HomeView") != null);
			Assert.Equal(name, run.Get<ISession>().Player.Username);
		}

		public static T Row<T>(GameRun run, string grid, string username) where T : Component
		{
			T row = null;
			run.StepUntil(() => (row = Enumerable.Range(0, 21).Select(i => Host.Commands.Find(grid + "/Row " + i))
				.Where(go => go != null && go.transform.Find("Username") != null && go.transform.Find("Username").GetComponent<UILabel>().text == username)
				.Select(go => go.GetComponent<T>()).FirstOrDefault()) != null, 300);
			return row;
		}

		/// <summary>
		/// The first row of the matches list, once drawn.
		/// </summary>
		public static MatchesListRowView MatchRow(GameRun run)
		{
			run.StepUntil(() => Host.Commands.Find(Matches + "/Grid/Row 0/venue") != null && run.View<UISprite>(Matches + "/Grid/Row 0/venue").spriteName == "venue-icon-1", 300);
			return run.View<MatchesListRowView>(Matches + "/Grid/Row 0");
		}

		/// <summary>
		/// The users online panel from Home, that player's row clicked: his buttons.
		/// </summary>
		public static UserButtonsView ButtonsOf(GameRun run, string username)
		{
			run.View<HomeView>("HomeStrange/HomeView").ShowUsersOnline();
			run.StepUntil(() => Host.Commands.Find(Online) != null);
			run.View<UsersOnlineView>(Online).ShowUserButtons(Row<UsersOnlineRowView>(run, Online + "/Grid", username));
			run.Step(2);
			return run.View<UserButtonsView>(Online + "/User Buttons");
		}

		/// <summary>
		/// That player's buttons in the users online panel, then his profile.
		/// </summary>
		public static UserProfileView ProfileOf(GameRun run, string username)
		{
			ButtonsOf(run, username).SeeProfile();
			run.StepUntil(() => Host.Commands.Find(Profile + "/Data/Title") != null && run.View<UILabel>(Profile + "/Data/Title").text == username);
			return run.View<UserProfileView>(Profile);
		}

		public static void Say(GameRun run, string text)
		{
			run.View<UIInput>(Zone + "/Input/input").value = text;
			run.View<ChatZoneView>(Zone).Send();
			run.Step(10);
		}

		public static string[] Lines(GameRun run)
		{
			return run.View<Transform>(Zone + "/Conversations/Conversation").Cast<Transform>()
				.Where(t => t.gameObject.activeSelf && t.GetComponent<ChatMessageView>() != null)
				.Select(t => t.Find("message").GetComponent<UILabel>().text).ToArray();
		}

		/// <summary>
		/// Whether the toast has slid into view (it waits off-screen, at y 550).
		/// </summary>
		public static bool ToastShown(GameRun run)
		{
			run.Step(30);
			return MySprite.getY(Host.Commands.Find("CoreStrange/Toast Notification")) < 550;
		}

		/// <summary>
		/// The params of every request of that command the server got.
		/// </summary>
		public static string[] Sent(GameRun run, string command)
		{
			return run.Server.Requests.Where(r => r.Command == command).Select(r => r.Params).ToArray();
		}
	}
}
