/*
 * Chooses which button set a profile panel shows, depending on whether the bound player is the
 * session player. For another player, it sets the friend and block labels from the session
 * player's relationships. It swaps in the blocked-user buttons when that player is blocked, and it
 * enables the challenge button only if the validator allows it. For the user's own profile, it
 * shows the self buttons with an upgrade offer that matches the membership level. An extra-options
 * bubble is toggled through a flag kept in step with its visibility.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class UserProfileButtonsView : View
	{
		public GameObject MySelfButtons;
		public GameObject playerButtons;
		public GameObject MoreOptionsButton;
		public GameObject ExtraOptionsBubble;
		public UILabel FriendButtonText;
		public UILabel BlockButtonText;
		public GameObject upgradeToVIPButton;
		public GameObject seeBlockedUsersButton;
		public GameObject seeMatchesButton;
		public UIButton challengeButton;
		public UILabel upgradeToVIPText;
		public GameObject blockedUserButtons;
		public UILabel blockButtonBlockedUserText;
		public UIGrid myButtonsGrid;

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IChallengeValidator challengeValidator { get; set; }

		IUserFriends userFriends;
		IPlayer player;
		/// <summary>
		/// Mirrors whether ExtraOptionsBubble is active. Only the Show and Hide bubble methods
		/// change it, which keeps the toggle consistent.
		/// </summary>
		bool isExtraOptionsBubbleActive = false;

		public void BindPlayer(IPlayer player)
		{
			this.player = player;
			this.userFriends = userFriends;
			Render();
		}

		public void RenderLoading()
		{
			HideAll();
		}

		public void Render()
		{
			// BindPlayer must have run first so that player is set.
			if(session.Player.IsMe(player)) {
				RenderMyProfile();
			} else {
				RenderPlayerProfile();
			}
		}

		private void RenderPlayerProfile()
		{
			MySprite.Deactivate(MySelfButtons);
			
			if(session.Player.IsFriend(player)) {
				FriendButtonText.text = Trans.UserProfile.REMOVE_AS_FRIEND;
			} else {
				FriendButtonText.text = Trans.UserProfile.ADD_AS_FRIEND;
			}

			if(session.Player.IsBlocked(player)) {
				MySprite.Activate(blockedUserButtons);
				MySprite.Deactivate(playerButtons);
			} else {
				MySprite.Deactivate(blockedUserButtons);
				MySprite.Activate(playerButtons);
			}

			RenderBlockButtons();

			if(challengeValidator.CanPlayerBeChallenged(player)) {
				MySprite.EnableButton(challengeButton.GetComponent<UIButton>());
			} else {
				MySprite.DisableButton(challengeButton.GetComponent<UIButton>());
			}

			ShowMoreOptionsButton();
		}

		private void RenderMyProfile()
		{
			MySprite.Activate(MySelfButtons);
			MySprite.Deactivate(playerButtons);
			MySprite.Deactivate(blockedUserButtons);
			
			// Premium players see no upgrade button, VIPs are offered premium, and everyone else
			// is offered VIP.
			if(session.Player.IsPremium()) {
				MySprite.Deactivate(upgradeToVIPButton);
			} else if(session.Player.IsVip()) {
				upgradeToVIPText.text = Trans.UserProfile.UPGRADE_TO_PREMIUM;
			} else {
				upgradeToVIPText.text = Trans.UserProfile.UPGRADE_TO_VIP;
			}
			
			HideMoreOptionsButton();

			myButtonsGrid.Reposition();
		}
		
		private void RenderBlockButtons()
		{
			// The block labels in the normal button set and in the blocked-user button set always
			// carry the same text.
			if(session.Player.IsBlocked(player)) {
				BlockButtonText.text = Trans.UserProfile.UNBLOCK;
				blockButtonBlockedUserText.text = Trans.UserProfile.UNBLOCK;
			} else {
				BlockButtonText.text = Trans.UserProfile.BLOCK;
				blockButtonBlockedUserText.text = Trans.UserProfile.BLOCK;
			}
		}

		public void ToogleExtraOptionsBubble()
		{
			if(isExtraOptionsBubbleActive) {
				HideExtraOptionsBubble();
			} else {
				ShowExtraOptionsBubble();
			}
		}

		private void HideAll()
		{
			MySprite.Deactivate(MySelfButtons);
			MySprite.Deactivate(playerButtons);
			HideExtraOptionsBubble();
		}
		
		private void ShowMoreOptionsButton()
		{
			MySprite.SetActive(MoreOptionsButton, true);
		}
		
		private void HideMoreOptionsButton()
		{
			MySprite.SetActive(MoreOptionsButton, false);
		}
		
		private void ShowExtraOptionsBubble()
		{
			isExtraOptionsBubbleActive = true;
			MySprite.SetActive(ExtraOptionsBubble, true);
			// The labels are refreshed each time the bubble opens, so they reflect the current
			// block state.
			RenderBlockButtons();
		}
		
		private void HideExtraOptionsBubble()
		{
			isExtraOptionsBubbleActive = false;
			MySprite.SetActive(ExtraOptionsBubble, false);
		}


	}
}
