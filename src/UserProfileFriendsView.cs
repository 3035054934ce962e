/*
 * Paged list of players, either friends or blocked players, shown in place of the profile panel
 * while it is open. Rows are cloned lazily from a template row and reused across pages, twelve per
 * page. Each Render hides and fades the rows, then binds the current page's players after a
 * timeout, and a render counter discards timeouts from superseded renders. Clicking a row opens
 * the action menu beside it for friends, or a full profile panel for blocked players. Init must
 * run before any other call because it creates the row list.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

namespace CoreNS
{
	public class UserProfileFriendsView : View
	{
		private const string TYPE_FRIENDS = "friends";
		private const string TYPE_BLOCKED = "blocked";
		private const int PLAYERS_PER_PAGE = 12;
		private const float ANI_TIME = 0.2f;

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IAvatarToTexture avatarToTexture { get; set; }
		
		public UIScrollView scroll;
		public UIGrid grid;
		public UILabel title;
		public GameObject rowRef;
		public GameObject userProfileGameObject;
		public UserButtonsView userButtonsView;
		public UIButton prevButton;
		public UIButton nextButton;

		private string type = TYPE_FRIENDS;
		private List<PlayerInfoView> rows;
		private List<IPlayer> playersToList;
		private int page;
		/// <summary>
		/// Incremented on each Render; a pending timeout draws only if it still holds the latest
		/// value.
		/// </summary>
		private int renderId;

		public void Init()
		{
			MySprite.setY(this.gameObject, 0f, -1);
			InitializeRows();
			Hide();
		}

		public bool isFriendsType()
		{
			return type == TYPE_FRIENDS;
		}

		public void ShowFriends(List<IPlayer> friends)
		{
			page = 0;
			type = TYPE_FRIENDS;
			title.text = Trans.UserProfile.FRIENDS;
			Active();
			playersToList = friends;

			try {
				Render();
			} catch {
				
			}
		}

		public void ShowBlocked(List<IPlayer> blockedPlayers)
		{
			page = 0;
			type = TYPE_BLOCKED;
			title.text = Trans.UserProfile.BLOCKED_PLAYERS;
			Active();
			playersToList = blockedPlayers;
			
			try {
				Render();
			} catch {
				
			}
		}

		public void PrevPage()
		{
			page--;
			page = Math.Max(0, page);

			try {
				Render();
			} catch {
				
			}
		}

		public void NextPage()
		{
			page ++;

			// The page is stepped back when it would start past the end. With 20 players, going
			// from page 1 to page 2 gives 24 > 20, so page stays 1. Going from page 0 to page 1
			// gives 12, which is kept and lists players 12 to 19.
			if(((page) * PLAYERS_PER_PAGE) > playersToList.Count) {
				page--;
			}

			try {
				Render();
			} catch {
				
			}
		}

		public void Hide()
		{
			RenderLoading();
			Deactive();
		}

		public void ShowUserButtons(PlayerInfoView playerInfo)
		{
			// Clicks on the session player's own row do nothing.
			if(session.Player.Equals(playerInfo.GetPlayer())) {
				return;
			}

			if(type == TYPE_BLOCKED) {

				AlphaPanelLoaderModel model = new AlphaPanelLoaderModel("User Profile Panel");
				UserProfileView userProfilePanel = panelLoader.Go<UserProfileView>(model, false);
				MyTimer.Defer(() => {
					userProfilePanel.BindPlayer(playerInfo.GetPlayer());
				});

			} else {
				// Clicking the row whose menu is already open closes the menu instead of rebinding
				// it.
				if(MySprite.GetActive(userButtonsView) && userButtonsView.GetPlayer() != null && userButtonsView.GetPlayer().Equals(playerInfo.GetPlayer())) {
					userButtonsView.Hide();
					return;
				}
				userButtonsView.BindPlayer(playerInfo.GetPlayer());
				
				// The position is the sum of the row's local coordinates and those of its parent
				// and grandparent. Rows right of centre get the menu 450 to their left with a
				// right-pointing arrow; other rows get it 200 to their right.
				float panelX = MySprite.getX(playerInfo) + MySprite.getX(playerInfo.transform.parent.gameObject) + MySprite.getX(playerInfo.transform.parent.parent.gameObject);
				float panelY = MySprite.getY(playerInfo) + MySprite.getY(playerInfo.transform.parent.gameObject) + MySprite.getY(playerInfo.transform.parent.parent.gameObject) + 50; // Background tiene un off set de 50
				bool isPlayerInfoAtRight = panelX > 0;
				
				if(isPlayerInfoAtRight) {
					panelX -= 450;
				} else {
					panelX += 200;
				}
				
				userButtonsView.Positionate(panelX, panelY, isPlayerInfoAtRight, grid.gameObject);
			}
		}

		private void RemoveFromRowAndDestroyGameObject(IPlayer player)
		{
			for(int i=0; i<rows.Count; i++) {
				PlayerInfoView playerInfo = rows[i];
				if(playerInfo.GetPlayer().Equals(player)) {
					MySprite.TweenAlphaAni(playerInfo.gameObject, 0, ANI_TIME);
					MyTimer.setTimeout(() => {
						Destroy(playerInfo.gameObject);
					}, 200, false);

					rows.RemoveAt(i);
					return;
				}
			}
		}

		private void Deactive()
		{
			MySprite.SetActive(gameObject, false);
			MySprite.SetActive(userProfileGameObject, true);
		}

		private void Active()
		{
			MySprite.SetActive(gameObject, true);
			MySprite.SetActive(userProfileGameObject, false);
		}

		private void RenderLoading()
		{
			foreach(PlayerInfoView playerInfo in rows) {
				MySprite.SetActive(playerInfo.gameObject, false);
			}
		}

		private void Render()
		{
			int viewPosition;
			int currentRenderId = ++renderId;
			avatarToTexture.ClearPending();
			HideAllRows();
			userButtonsView.Hide();
			// Index range for the page, clamped to the list size. With 20 players on page 1,
			// minIndex is 12 and maxIndex is 20.
			int minIndex = Math.Min(page * PLAYERS_PER_PAGE, playersToList.Count);
			int maxIndex = Math.Min(minIndex + PLAYERS_PER_PAGE, playersToList.Count);
			
			if(page == 0) {
				MySprite.Deactivate(prevButton);
			} else {
				MySprite.Activate(prevButton);
			}
			
			// Next is hidden once the page reaches the end of the list.
			if(maxIndex >= playersToList.Count) {
				MySprite.Deactivate(nextButton);
			} else {
				MySprite.Activate(nextButton);
			}

			rows.ForEach((row) => {
				row.Trasparent(0f);
			});

			MyTimer.setTimeout(() => {
				if(currentRenderId != renderId) {
					return;
				}

				for(int i=minIndex; i<maxIndex; i++) {
					// Each page reuses row slots 0 to 11, so player 13 goes to slot 1.
					viewPosition = i % PLAYERS_PER_PAGE;
					GetRow(viewPosition).BindPlayer(playersToList[i], string.Empty);
					MySprite.Activate(GetRow(viewPosition).gameObject);
					GetRow(viewPosition).Opaque(ANI_TIME);
				}
				
				grid.Reposition();

			}, 200, false );
		}

		private void InitializeRows()
		{
			rows = new List<PlayerInfoView>();
			MySprite.Deactivate(rowRef);
		}

		private void HideAllRows()
		{
			rows.ForEach((row) => {
				MySprite.Deactivate(row.gameObject);
			});
		}

		private PlayerInfoView GetRow(int index)
		{
			// Rows are created up to and including index. With rows.Count 3 and index 5, three
			// rows are created.
			for(int i = rows.Count; i <= index; i++) {
				CreateRow(index);
			}
			
			return rows[index];
		}

		private void CreateRow(int index)
		{
			GameObject row = Instantiate(rowRef) as GameObject;
			row.name = "Friend  " + index;
			// The clone is placed under the template's parent so the grid lays it out with the
			// other rows.
			row.transform.parent = rowRef.transform.parent;
			MySprite.setScaleXY(row, 1, 1, -1);
			MySprite.SetActive(row, false);
			
			PlayerInfoView row_pai = row.GetComponent<PlayerInfoView>();
			row_pai.Trasparent(0f);
			
			rows.Add(row_pai);
		}
	}
}
