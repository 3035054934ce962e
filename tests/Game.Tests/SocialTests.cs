/*
 * Drives the social features through view methods, the way a user's clicks would, against a
 * scripted server loaded from social.json. Each test opens its own GameRun, usually logs in by
 * name, and steps frames until the wanted panel or label appears. It then checks the params of the
 * requests the server got, what was drawn, and that no exception was logged. Command names are
 * compared as the server records them.
 */
using System.Linq;
using CoreNS;
using UnityEngine;
using Xunit;
using static Game.Tests.SocialSteps;

namespace Game.Tests
{
	/// <summary>
	/// Social jobs from the user's clicks: chat, friends and blocks, profile, highscores, users
	/// online, match lists, Facebook invites. A full player logs in by name (social.json).
	/// </summary>
	public class SocialTests
	{
		[Fact]
		public void AVipsPublicMessageGoesOutAndTheAnswerLandsInThePublicZone()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Vera");
				run.View<ChatWidgetView>("CoreStrange/Chat").Open();
				run.Step(2);

				Say(run, "hi all");

				// A VIP's public message goes out as one request whose only param is the text.
				Assert.Equal(new[] { "{\"B\":\"hi all\"}" }, Sent(run, "Vr"));
				Assert.Contains(Lines(run), line => line.Contains("BOB") && line.Contains("hello Vera"));
				run.View<ChatWidgetView>("CoreStrange/Chat").Close();
				Assert.Null(Host.Commands.Find("CoreStrange/Chat/Panel"));
				Assert.True(run.Get<IChatViewState>().IsClose());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void APrivateChatStartedOnAFriendsProfileSendsAndShowsTheAnswer()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				ProfileOf(run, "Bob").StartChat();
				run.Step(2);

				Say(run, "hi Bob");

				Assert.Equal(new[] { "{\"A\":\"Bob\",\"B\":\"hi Bob\"}" }, Sent(run, "Cpr"));
				Assert.Contains(Lines(run), line => line.Contains("BOB") && line.Contains("hello Ana"));
				// The private chat gets its own bar button, labelled with the other player's name.
				Assert.Equal("Bob", run.View<UILabel>("CoreStrange/Chat/Panel/Bar/Button 3/chatName").text);
				Assert.Empty(run.Exceptions);
			}
		}

		/// <summary>
		/// Ana is not a VIP, so her public message must send nothing. Once she has blocked Bob, her
		/// private message must send nothing either. The report is accepted with its text area left
		/// empty, and only the block request is expected.
		/// </summary>
		[Fact]
		public void PublicChatIsRefusedToANonVipPrivateChatToABlockedPlayerAndAReportWithNoReason()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.View<ChatWidgetView>("CoreStrange/Chat").Open();
				run.Step(2);
				Say(run, "hi all");
				UserProfileView bob = ProfileOf(run, "Bob");
				bob.BlockOrUnblockPlayer();
				bob.StartChat();
				run.Step(2);
				Say(run, "hi Bob");

				bob.ShowReportPlayer();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel/textarea") != null);
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.Step(5);

				Assert.Empty(Sent(run, "Vr"));
				Assert.Empty(Sent(run, "Cpr"));
				Assert.Single(Sent(run, "Blr"));
				Assert.Empty(Sent(run, "Rpr"));
			}
		}

		[Fact]
		public void OnAProfileFriendsAreAddedRemovedBlockedUnblockedAndReported()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				UserProfileView eve = ProfileOf(run, "Eve");

				// The first click makes Eve a friend at once, which the next line checks before
				// the second click.
				eve.AddOrRemoveFriend();
				Assert.True(run.Get<ISession>().Player.IsFriend("Eve"));
				eve.AddOrRemoveFriend();
				eve.BlockOrUnblockPlayer();
				eve.BlockOrUnblockPlayer();
				eve.ShowReportPlayer();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel/textarea") != null);
				run.View<UIInput>("CoreStrange/Notification Panel/textarea").value = "rude";
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.Step(5);

				// Each action is pinned by its own command. Frr is expected twice with the same
				// params. The last Pir request must name Eve.
				Assert.Equal(new[] { "{\"f\":[\"Eve\"]}" }, Sent(run, "Far"));
				Assert.Equal(new[] { "{\"f\":[\"Eve\"]}", "{\"f\":[\"Eve\"]}" }, Sent(run, "Frr"));
				Assert.Equal(new[] { "{\"b\":[\"Eve\"]}" }, Sent(run, "Blr"));
				Assert.Equal(new[] { "{\"b\":[\"Eve\"]}" }, Sent(run, "UBlr"));
				Assert.Equal(new[] { "{\"I\":\"Eve\",\"R\":\"rude\"}" }, Sent(run, "Rpr"));
				Assert.Equal("{\"i\":[\"Eve\"]}", Sent(run, "Pir").Last());
				Assert.False(run.Get<ISession>().Player.IsFriend("Eve"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AtTheFriendLimitAConfirmedUpgradeOpensTheVipShop()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				// Max is at the friend limit, so adding Bob asks first. Accepting opens the VIP
				// shop, sends Far with an empty list, and leaves Bob out of the friends.
				LogIn(run, "Max");
				ProfileOf(run, "Bob").AddOrRemoveFriend();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.Step(5);

				Assert.NotNull(Host.Commands.Find("HomeStrange/Shop/Vip Shop Panel"));
				Assert.Equal(new[] { "{\"f\":[]}" }, Sent(run, "Far"));
				Assert.False(run.Get<ISession>().Player.IsFriend("Bob"));
			}
		}

		[Fact]
		public void MyProfileShowsNameRankingFriendsAndMedals()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.View<HomeView>("HomeStrange/HomeView").GoToUserProfile();
				run.StepUntil(() => Host.Commands.Find(Profile + "/Friends/FriendsNumber") != null && run.View<UILabel>(Profile + "/Friends/FriendsNumber").text == "2");

				Assert.Equal("Ana", run.View<UILabel>(Profile + "/Data/Title").text);
				Assert.Equal("3", run.View<UILabel>(Profile + "/Ranking/TotalRanking").text);
				Assert.Equal("2", run.View<UILabel>(Profile + "/Ranking/MonthRanking").text);
				run.View<UserProfileDataView>(Profile + "/Data").ShowMedals();
				run.Step(2);
				Assert.Equal("June", run.View<UILabel>(Profile + "/Medals/Row 0/Month").text);
				Assert.Equal("May", run.View<UILabel>(Profile + "/Medals/Row 1/Month").text);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void HighscoresListTheirRowsInEachRankingAndFromMyPosition()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.View<HomeView>("HomeStrange/HomeView").GoToHighscores();
				Row<HighscoreRowView>(run, Highscores + "/Grid", "Bob");
				HighscoreView highscores = run.View<HighscoreView>(Highscores);

				highscores.ChangeMonthRanking();
				run.Step(10);
				highscores.ChangeFriendsRanking();
				run.Step(10);
				highscores.ChangeCountryRankgin();
				run.Step(10);
				highscores.RequestTop();
				run.Step(10);
				highscores.RequestMyPosition();
				run.Step(10);

				Row<HighscoreRowView>(run, Highscores + "/Grid", "Eve");
				// Substring(1, 23) skips the opening brace and keeps the A, F and B pairs: three
				// pairs of 7 characters plus two commas. There are six requests, the first show
				// and one per click, in click order.
				Assert.Equal(new[] { "\"A\":\"t\",\"F\":\"a\",\"B\":\"u\"", "\"A\":\"m\",\"F\":\"a\",\"B\":\"u\"", "\"A\":\"t\",\"F\":\"f\",\"B\":\"u\"",
					"\"A\":\"t\",\"F\":\"c\",\"B\":\"u\"", "\"A\":\"t\",\"F\":\"c\",\"B\":\"i\"", "\"A\":\"t\",\"F\":\"c\",\"B\":\"u\"" }, Sent(run, "Sr").Select(p => p.Substring(1, 23)));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void HomeCountsPlayersAndMatchesAndListsThePlayersOnline()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.Step(5);

				Assert.Equal("3", run.View<UILabel>("HomeStrange/HomeView/Players Online/playerNumber").text);
				Assert.Equal("1", run.View<UILabel>("HomeStrange/HomeView/Current Matches/matchesNumber").text);
				run.View<HomeView>("HomeStrange/HomeView").ShowUsersOnline();
				Row<UsersOnlineRowView>(run, Online + "/Grid", "Eve");
				// Home shows 3 players, yet Pir lists only Bob and Eve, so the logged-in player is
				// not asked about.
				Assert.Contains("Por", run.Received());
				Assert.Equal(new[] { "{\"i\":[\"Bob\",\"Eve\"]}" }, Sent(run, "Pir"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void RunningMatchesListTheirRowsOpenTheirInfoAndWatchingShowsAToast()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.View<HomeView>("HomeStrange/HomeView").ShowMatchesOnline();
				MatchesListRowView row = MatchRow(run);

				row.SeeMatchInfo();
				run.Step(5);
				// The match id is shown padded with zeros to 19 digits.
				Assert.Equal("0000000000000000001", run.View<UILabel>("HomeStrange/Matches Info Panel/idLabel").text);
				Assert.Equal("Bob", run.View<UILabel>("HomeStrange/Matches Info Panel/Player 1/Player Info/usernameLabel").text);
				// The toast must still be off-screen before WatchMatch, so the later true shows
				// that watching brought it in.
				Assert.False(ToastShown(run));
				row.WatchMatch();
				Assert.True(ToastShown(run));

				Assert.Equal(new[] { "{\"A\":\"rl\",\"i\":\"\",\"p\":[]}" }, Sent(run, "Mr"));
				Assert.Contains("Dtr", run.Received());
				Assert.Contains("Mir", run.Received());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void MyHistoryFromMyProfileListsMyMatchesAndAGuestIsAskedToRegisterFirst()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				// A guest asking for his history gets the register panel, and no match list is
				// fetched.
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").ShowHistoryMatches();
				run.StepUntil(() => Host.Commands.Find("HomeStrange/Login/Guest Life Regiter") != null);
				Assert.DoesNotContain("Mr", run.Received());
			}
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				run.View<HomeView>("HomeStrange/HomeView").GoToUserProfile();
				// Waits until the profile has sent its Pir request before asking for the history.
				run.StepUntil(() => Sent(run, "Pir").Length > 0);
				run.View<UserProfileView>(Profile).ShowHistoryMatches();
				MatchRow(run);

				// A history request sends "sl" with the player's own name, where the
				// running-matches list sends "rl" with none.
				Assert.Equal(new[] { "{\"A\":\"sl\",\"i\":\"\",\"p\":[\"Ana\"]}" }, Sent(run, "Mr"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AGuestWhoTriesToChatFromTheMatchesListIsToldToRegister()
		{
			using (GameRun run = new GameRun("social.json"))
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").ShowMatchesOnline();
				MatchRow(run).Avatar1Options();
				run.Step(2);

				run.View<MatchesListView>(Matches).Chat();

				// A guest's chat attempt only brings up the toast, and no private chat is opened.
				Assert.True(ToastShown(run));
				Assert.Empty(run.Get<IChatContainer>().PrivateChats);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void FacebookFriendsInvitedFromFreeCoinsBringTheInviteGiftsGoodNews()
		{
			// The Facebook user Ana has two friends, fb2 Bob and fb3 Eve. The rows are numbered
			// from 1, so Friend 2 is Eve and there is no Friend 3.
			using (AccountSteps.FacebookUser("fb1:Ana", "fb2:Bob,fb3:Eve"))
			using (GameRun run = new GameRun("social.json"))
			{
				LogIn(run, "Ana");
				FreeCoinsView freeCoins = run.View<FreeCoinsView>("HomeStrange/HomeView/Free Coins");
				freeCoins.Show();
				freeCoins.InviteFriends();
				string invite = "HomeStrange/HomeView/Free Coins/Invite Friends";
				run.StepUntil(() => Host.Commands.Find(invite + "/Friend 2/name") != null);
				Assert.Equal("Eve", run.View<UILabel>(invite + "/Friend 2/name").text);
				Assert.Null(Host.Commands.Find(invite + "/Friend 3"));
				// The sync count is taken before inviting, so the later check sees exactly one
				// more sync caused by the invite.
				int synced = Sent(run, "SyncPr").Length;

				run.View<FacebookFriendView>(invite + "/Friend 1").ToogleSelect(); // all come selected: Bob is left out
				run.View<FacebookInviteFriendsView>(invite).InviteSelectedFriends();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null, 600);

				// Only Eve's id is invited, since Bob was deselected. The invite gift is opened,
				// and the invite panel closes.
				Assert.Equal(new[] { "{\"A\":\"1\",\"B\":[\"fb3\"],\"C\":\"css\"}" }, Sent(run, "Finrq"));
				Assert.Equal(new[] { "{\"A\":\"g2\"}" }, Sent(run, "Opgft"));
				Assert.Equal(synced + 1, Sent(run, "SyncPr").Length);
				Assert.Null(Host.Commands.Find(invite));
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
