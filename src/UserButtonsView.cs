/*
 * Pop-up action menu shown next to a player row. It keeps the player last passed to BindPlayer and
 * offers actions for that player: see profile, challenge, custom challenge, chat and friend
 * toggle. Init must run first, because it sets the grid layout according to whether match settings
 * are configurable and then hides the menu. Rendering is deferred through MyTimer, and
 * player-update notifications cause a re-render only when they concern the bound player.
 * Positionate places the panel and its arrow, moving a supplied grid when the arrow would leave
 * its allowed range.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class UserButtonsView : View
	{
		private const string ARROW_LEFT = "bubble-menu-arrow-left";
		private const string ARROW_RIGHT = "bubble-menu-arrow-right";
		private const int MIN_BG_HEIGHT = 550;
		private const int MAX_BG_HEIGHT = 650;

		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public IRelationshipManager relationshipManager { get; set; }

		[Inject]
		public IChatManager chatManager { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public IChallengeValidator challengeValidator { get; set; }

		[Inject]
		public IChallengeManager challengeManager { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }

		public GameObject seeProfileButton;
		public GameObject challengeButton;
		public GameObject customChallengeButton;
		public GameObject chatButton;
		public GameObject addRemoveFriendButton;
		public UILabel addRemoveFriendButtonText;

		public UISprite background;
		public UISprite arrow;
		public UIGrid grid;
		public bool resizeBackgroud = true;

		private IPlayer player;

		public void Init()
		{
			// Without configurable match settings, the custom challenge button is hidden and cells
			// are 150 tall, so the remaining buttons are packed more closely.
			if(! appConfig.HasMatchSettingsToConfig()) {
				grid.cellHeight = 150;
				MySprite.Deactivate(customChallengeButton);
			} else {
				MySprite.Activate(customChallengeButton);
			}
			
			grid.Reposition();
			// The menu stays hidden until BindPlayer shows it.
			Hide();
		}

		public void BindPlayer(IPlayer player)
		{
			this.player = player;
			Show();
			Render();
		}

		public void UpdatePlayerInfo(IPlayer player) 
		{
			// Updates are ignored when no player is bound or when they concern any other player.
			if(this.player == null || ! this.player.Equals(player)) {
				return;
			}
			Render();
		}

		public IPlayer GetPlayer()
		{
			return player;
		}

		public void Positionate(float xPanel, float yArrow, bool rightArrow = false, GameObject grid = null)
		{
			if(rightArrow) {
				MySprite.SetSpriteName(arrow, ARROW_RIGHT);
				MySprite.setX(arrow, 247, -1);
			} else {
				MySprite.SetSpriteName(arrow, ARROW_LEFT);
				MySprite.setX(arrow, -174, -1);
			}
			
			// The arrow's y is clamped to [-290, 290] and the overflow is kept in distanceMoved.
			// For yArrow = 350, the arrow sits at 290 and distanceMoved is 60, so the grid's y is
			// reduced by 60 over 0.2.
			float distanceMoved = 0;
			if(yArrow > 290) {
				distanceMoved = yArrow - 290;
				yArrow = 290;
			} else if(yArrow < -290) {
				distanceMoved = yArrow + 290;
				yArrow = -290;
			}

			MySprite.setY(arrow, yArrow, -1);
			MySprite.setX(this.gameObject, xPanel, -1);

			if(null != grid && Math.Abs(distanceMoved) > 0.1f) {
				MySprite.setY(grid, MySprite.getY(grid) - distanceMoved, 0.2f);
			}
		}

		public void SeeProfile()
		{
			Hide();
			AlphaPanelLoaderModel model = new AlphaPanelLoaderModel("User Profile Panel");
			UserProfileView userProfilePanel = panelLoader.Go<UserProfileView>(model, false);
			MyTimer.Defer(() => {
				userProfilePanel.BindPlayer(player);
			});
		}

		public void Challenge()
		{
			dispatcher.Dispatch("START_CHALLENGE_PLAYER", player);
			
			Hide();
		}

		public void CustomChallenge()
		{
			dispatcher.Dispatch("START_CUSTOM_CHALLENGE_PLAYER", player);
			
			Hide();
		}

		public void Chat()
		{
			// Guests are sent to registration with the chat reason, and the menu stays open
			// because Hide is not reached.
			if(session.Player.IamAnyKindGuest()) {

				liveRegisterLauncher.LaunchLiveRegister(LiveRegisterLauncher.CHAT_REASON);
				return;
			}

			chatManager.StartPrivateChat(player);

			Hide();
		}

		public void AddRemoveAsFriend()
		{
			if(session.Player.IamAnyKindGuest()) {
				liveRegisterLauncher.LaunchLiveRegister();
				return;
			}

			// Friendship is toggled according to the session player's current state, and the label
			// is refreshed before the menu hides.
			List<IPlayer> friends = new List<IPlayer>() {player};
			if(! session.Player.IsFriend(player)) {
				relationshipManager.AddFriendsToSessionPlayer(friends);
			} else {
				relationshipManager.RemoveFriendsToSessionPlayer(friends);
			}

			RenderAddFriendButton();

			Hide();
		}

		public void Hide()
		{
			MySprite.Deactivate(this.gameObject);
		}

		private void Show()
		{
			MySprite.Activate(this.gameObject);
		}

		private void Render()
		{
			// The label and grid layout are applied on a later tick, after Show has activated the
			// view.
			MyTimer.Defer(() => {
				RenderAddFriendButton();
				RefreshGrid();
			});
		}

		private void RefreshGrid()
		{
			if(! appConfig.HasMatchSettingsToConfig()) {
				grid.cellHeight = 150;
			}

			grid.Reposition();
		}

		private void RenderAddFriendButton()
		{
			if(! session.Player.IsFriend(player)) {
				addRemoveFriendButtonText.text = Trans.UserProfile.ADD_AS_FRIEND;
			} else {
				addRemoveFriendButtonText.text = Trans.UserProfile.REMOVE_AS_FRIEND;
			}
		}
	}
}
