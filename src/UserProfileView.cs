/*
 * Profile panel that loads one player's details and offers the social actions on that player.
 * BindPlayer shows the loading state and requests fresh info for the user id 100 ms later.
 * OnPlayerInfoReady stores the first result and renders it, then chains deferred requests for
 * ranking and friend ids. The action methods send guest users to registration; otherwise they act
 * on the stored player through the relationship, chat or report services and re-render the
 * buttons.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class UserProfileView : View
	{
		public const string RESOURCES_NAME = "User Profile Panel";

		public AvatarDisplayView AvatarDisplay;
		public UserProfileRankingView RankingView;
		public UserProfileDataView DataView;
		public UserProfileFriendsSummaryView FriendsView;
		public UserProfileButtonsView ButtonsView;
		public UserProfileFriendsView userProfileFriendsView;

		private IPlayer player;

		[Inject]
		public IHighscoreProvider highscoreProvider { get; set; }

		[Inject]
		public IRelationshipProvider relationshipProvider { get; set; }

		[Inject]
		public IRelationshipManager relationshipManager{ get; set; }
		
		[Inject]
		public IPlayerInfoProvider playerInfoProvider { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public IChatManager chatManager{ get; set; }

		[Inject]
		public ISession session{ get; set; }

		[Inject]  
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

		[Inject(ContextKeys.CROSS_CONTEXT_DISPATCHER)]
		public IEventDispatcher crossContextDispatcher { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public IChallengeValidator challengeValidator { get; set; }
		
		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher{ get; set; }

		public void Init()
		{
			RenderLoading();
		}

		public void BindPlayer(IPlayer player)
		{
			RenderLoading();

			MyTimer.setTimeout(() => {
				playerInfoProvider.RequestPlayerInfoList(new List<string>() { player.UserId }, OnPlayerInfoReady, 0);				
			}, 100);
		}

		private void OnPlayerInfoReady(List<IPlayer> players)
		{
			try{
				// An empty or failing result throws here, and the empty catch swallows it, so the
				// panel stays in its loading state.
				this.player = players[0];
				Render();
				// The ranking request goes out one deferred tick after rendering, and the friends
				// request one tick after that.
				MyTimer.Defer(delegate() {
					highscoreProvider.RequestRanking(this.player, OnUserRanking);
					MyTimer.Defer(delegate() {
						relationshipProvider.RequestPlayerFriendIds(this.player, OnUserFriends);
					});
				});
			} catch { }
		}

		public void UpdatePlayerInfo(IPlayer player)
		{
			try {
				// Updates for any other user, or updates arriving before a player is bound, are
				// ignored.
				if (this.player == null || !this.player.Username.Equals(player.Username)) {
					return;
				}

				Render();
			} catch(Exception ex)
			{ 
				Log.Error(ex.Message); 
			}
		}

		public void UpdateFriends()
		{
			// Refreshes only when the profile shown is the session player's own. The full list is
			// re-shown only when the friends view is in friends mode.
			if(session.Player.Equals(player)) {
				FriendsView.BindFriends(session.Player.UserFriends);

				if(userProfileFriendsView.isFriendsType()) {
					FriendsView.ShowFriendsList();
				}
			}
		}

		public void UpdateBlocked()
		{
			// Reloads blocked players only for the session player's own profile and only when the
			// friends view is not in friends mode.
			if(session.Player.Equals(player) && !userProfileFriendsView.isFriendsType()) {
				playerInfoProvider.RequestPlayerInfoList(this.session.Player.BlockedIds, OnBlockedPlayersCallback);
			}
		}

		public void AddOrRemoveFriend()
		{
			if(this.session.Player.IamAnyKindGuest()) {
				this.liveRegisterLauncher.LaunchLiveRegister();
			}
			else {
				List<IPlayer> players = new List<IPlayer>() { player };

				if(!session.Player.IsFriend(player)) {
					relationshipManager.AddFriendsToSessionPlayer(players);
				}
				else {
					relationshipManager.RemoveFriendsToSessionPlayer(players);
				}
				ButtonsView.Render();
			}
		}

		public void BlockOrUnblockPlayer()
		{
			if(this.session.Player.IamAnyKindGuest()) {
				this.liveRegisterLauncher.LaunchLiveRegister();
			}
			else {
				List<IPlayer> players = new List<IPlayer>() { player };

				// Blocking also removes the player from friends; unblocking does not add them
				// back.
				if(!session.Player.IsBlocked(player)) {
					relationshipManager.BlockPlayersToSessionPlayer(players);
					relationshipManager.RemoveFriendsToSessionPlayer(players);
				}
				else {
					relationshipManager.UnblockPlayersToSessionPlayer(players);
				}

				ButtonsView.Render();
			}
		}

		public void StartChat()
		{
			if(this.session.Player.IamAnyKindGuest()) {
				this.liveRegisterLauncher.LaunchLiveRegister(LiveRegisterLauncher.CHAT_REASON);
			}
			else {
				this.chatManager.StartPrivateChat(player);
			}
		}

		public void ShowReportPlayer()
		{
			if(this.session.Player.IamAnyKindGuest()) {
				this.liveRegisterLauncher.LaunchLiveRegister();
			}
			else {
				this.notificationPanelLauncher.Message(Trans.UserProfile.denounce_title, OnReportAccepted);
			}
		}

		public void ShowBlockedPlayers() 
		{
			// The loader stays up until OnBlockedPlayersCallback hides it.
			loaderPanelLauncher.Show();
			playerInfoProvider.RequestPlayerInfoList(this.session.Player.BlockedIds, OnBlockedPlayersCallback);
		}

		public void UpgradeToVIP()
		{
			PanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
			panelLoader.Go(model);
		}

		public void ShowHistoryMatches()
		{
			PanelLoaderModel model = new DefaultPanelLoaderModel("Matches List Panel");
			MatchesListView matchesListView = panelLoader.Go<MatchesListView>(model);
			matchesListView.SetAsHistory();
		}

		public void Challenge()
		{
			dispatcher.Dispatch("START_CHALLENGE_PLAYER", player);
		}

		private void OnBlockedPlayersCallback(List<IPlayer> blockedPlayers)
		{
			loaderPanelLauncher.Hide();
			userProfileFriendsView.ShowBlocked(blockedPlayers);
		}

		private void OnReportAccepted(string reason)
		{
			// An empty reason means nothing is reported.
			if(reason.Equals(string.Empty)) {
				return;
			}

			IReportPlayer report = new ReportPlayer(player, reason);

			// Sent on the cross-context dispatcher, so listeners outside this context receive it.
			this.crossContextDispatcher.Dispatch("REQUEST_REPORT_PLAYER", report);
		}

		private void RenderLoading()
		{
			// The avatar stays hidden until Render turns it back on.
			MySprite.SetActive(AvatarDisplay.gameObject, false);
			RankingView.RenderLoading();
			DataView.RenderLoading();
			FriendsView.RenderLoading();
			ButtonsView.RenderLoading();
		}

		private void Render()
		{
			MySprite.SetActive(AvatarDisplay.gameObject, true);
			AvatarDisplay.BindAvatar(player.Avatar);
			DataView.BindPlayer(player);
			ButtonsView.BindPlayer(player);
		}

		private void OnUserRanking(IUserRanking userRanking)
		{
			RankingView.BindRanking(userRanking);
		}

		private void OnUserFriends(IUserFriends userFriends)
		{
			FriendsView.BindFriends(userFriends);
		}

	}
}
