/*
 * Shows a friend count and a preview of up to two friends' avatars for an IUserFriends record,
 * then opens the full list on demand. BindFriends sets the count immediately and requests player
 * details asynchronously. The callback stores the returned players for ShowFriendsList and fills
 * the avatar slots.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class UserProfileFriendsSummaryView : View
	{
		public UILabel FriendsNumber;
		public GameObject Button;
		public RenderTextureFromAvatarView avatar1;
		public RenderTextureFromAvatarView avatar2;
		public AvatarDisplayView avatarDisplay1;
		public AvatarDisplayView avatarDisplay2;
		public GameObject avatarContainer1;
		public GameObject avatarContainer2;
		public UserProfileFriendsView FriendsListView;

		[Inject]
		public IPlayerInfoProvider playerInfoProvider { get; set; }

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		private IUserFriends userFriends;
		private List<IPlayer> friends;

		public void BindFriends(IUserFriends _userFriends)
		{
			userFriends = _userFriends;
			Render();
		}

		public void RenderLoading()
		{
			FriendsNumber.text = "-";
			MySprite.SetActive(Button, false);
			MySprite.SetActive(avatarContainer1, false);
			MySprite.SetActive(avatarContainer2, false);
			// Clearing friends makes ShowFriendsList do nothing until the next player request
			// returns.
			friends = null;
		}

		public void ShowFriendsList()
		{
			if(friends == null) {
				return;
			}
			
			FriendsListView.ShowFriends(friends);
		}

		private void Render()
		{
			int totalFriends = userFriends.FriendsIds.Count;
			int friendToShow = totalFriends;
			FriendsNumber.text = friendToShow.ToString();

			// With no friend ids, the list button and both avatars are hidden and no request is
			// made.
			if(totalFriends < 1) {
				MySprite.Deactivate(Button);
				MySprite.Deactivate(avatarContainer1);
				MySprite.Deactivate(avatarContainer2);
				return;
			}
			
			playerInfoProvider.RequestPlayerInfoList(userFriends.FriendsIds, new PlayerInfoCallback(RenderPlayers));
		}

		private void RenderPlayers(List<IPlayer> players)
		{
			friends = players;

			// The returned list is checked separately, and an empty result hides the same
			// controls. With one player only the first slot is shown; with two or more, the first
			// two are shown.
			if(players.Count < 1) {
				MySprite.Deactivate(Button);
				MySprite.Deactivate(avatarContainer1);
				MySprite.Deactivate(avatarContainer2);
				return;
			}

			MySprite.SetActive(Button, true);
			MySprite.SetActive(avatarContainer1, true);
			avatarDisplay1.avatarConfiguration = avatarConfiguration;
			avatarDisplay1.BindAvatar(players[0].Avatar);

			if(players.Count < 2) {
				MySprite.Deactivate(avatarContainer2);
				return;
			}

			MySprite.SetActive(avatarContainer2, true);
			avatarDisplay2.avatarConfiguration = avatarConfiguration;
			avatarDisplay2.BindAvatar(players[1].Avatar);
		}
	}
}
