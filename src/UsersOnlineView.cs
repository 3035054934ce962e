/*
 * Paged list of online players. Show activates the panel and, after a timeout of 500, asks the
 * online player provider for every online entry. The callback stores them, and ShowSubSet sorts
 * them, takes the current page of up to MAX_RESULTS ids and requests their player info, which the
 * grid then renders. The next and previous buttons change the page and rerun ShowSubSet. A row
 * click opens or toggles a floating user-buttons panel for that player, and Update hides that
 * panel whenever the list scrolls.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
		public class UsersOnlineView : View
		{
				public const string RESOURCES_NAME = "Users Online Panel";
				/// <summary>
				/// Page size: page N covers sorted indexes (N-1)*20 through N*20-1.
				/// </summary>
				public const int MAX_RESULTS = 20;
		
				public UsersOnlineGridView usersOnlineGridView;
				public GameObject gridScroll;
				public UILabel titleLabel;
				public GameObject nextButton;
				public GameObject previousButton;
				public UserButtonsView userButtonsView;
		
				[Inject]
				public IOnlinePlayerProvider onlinePlayerProvider { get; set; }
				[Inject]
				public IPlayerInfoProvider playerInfoProvider { get; set; }
				[Inject(ContextKeys.CONTEXT_DISPATCHER)]
				public IEventDispatcher contextDispatcher { get; set; }
				[Inject]
				public ISession session { get; set; }
				[Inject]
				public INotificationPanelLauncher notificationLauncher { get; set; }
				[Inject]
				public IPanelLoader panelLoader{ get; set; }
				[Inject]
				public IAvatarToTexture avatarTotexture{ get; set; }
				[Inject]
				public IAnalyticsManager analyticsManager{ get; set; }

				/// <summary>
				/// Current page, starting at 1; RequestNext never raises it past MaxPages, and
				/// RequestPrevious never lowers it below 1.
				/// </summary>
				private int page = 1;
				/// <summary>
				/// Null until the first provider callback; RequestNext and RequestPrevious return
				/// at once while it is null.
				/// </summary>
				private List<IPlayerOnlineListData> playersIds;
				private IPlayer activePlayer;
				private bool hideButtonsEnabled;
				/// <summary>
				/// Scroll Y from the last frame, compared in Update to detect scrolling.
				/// </summary>
				private float gridScrollY = 0;
				private String titleText;
				/// <summary>
				/// Starts at 3 and drops with each frame of scrolling; RequestNext shows a scroll
				/// hint only while it is still positive and then sets it to 0.
				/// </summary>
				private int newPagesWithoutScrollAux = 3;

				public void Update ()
				{
						// Scrolling is checked only while a player's buttons are shown or the
						// counter is positive; each frame with a changed Y hides the buttons and
						// decrements the counter, which can go below zero.
						if (activePlayer != null || newPagesWithoutScrollAux > 0) {
								if (gridScrollY != MySprite.getY (gridScroll)) {
										newPagesWithoutScrollAux--;
										HideUserButtons ();
								}
						}
						// Stored every frame, so a drag spanning several frames counts once per
						// frame.
						gridScrollY = MySprite.getY (gridScroll);
				}

				public void Init ()
				{
						// Records the starting scroll Y for Update's first comparison, hides both
						// page buttons until data arrives, and saves the title so a page number
						// can be appended to it later.
						gridScrollY = MySprite.getY (gridScroll);
						MySprite.Deactivate (previousButton);
						MySprite.Deactivate (nextButton);
						titleText = titleLabel.text;
						Show ();
				}

				public void Show ()
				{
						Active ();
						RenderLoading ();
						RequestFirstData ();
				}

				public void Hide ()
				{
						RenderLoading ();
						// Slides the panel to local Y -900 over 0.5 seconds with cubic easing,
						// then deactivates it when the tween completes.
						LeanTween.moveLocalY (gameObject, -900, 0.5f).setEase (LeanTweenType.easeInOutCubic).setOnComplete (Deactive);
				}

				public void RequestNext ()
				{
						if (playersIds == null) {
								return;
						}
						HideUserButtons ();
						// The first Next pressed while the counter is still positive shows the
						// scroll hint; setting the counter to zero keeps it from showing again.
						if (newPagesWithoutScrollAux > 0) {
								newPagesWithoutScrollAux = 0;
								notificationLauncher.Toast (Trans.UserProfile.ScrollToSee);
						}
						// On the last page the page stays the same, but ShowSubSet still reruns
						// and requests that page again.
						if (page < MaxPages ()) {
								page++;
						}
						ShowSubSet ();
				}

				public void RequestPrevious ()
				{
						if ((playersIds == null) || page == 1) {
								return;
						}
						HideUserButtons ();
						page--;
						ShowSubSet ();
				}

				public void HideUserButtons ()
				{
						activePlayer = null;
						userButtonsView.Hide ();
				}

				public void ShowUserButtons (UsersOnlineRowView view)
				{
						// Clicking the row whose player already has the buttons panel open hides
						// the panel instead of reopening it.
						if (userButtonsView.GetActive () && userButtonsView.GetPlayer () != null && userButtonsView.GetPlayer ().Equals (view.GetPlayer ())) {
								userButtonsView.Hide ();
								return;
						}
						// The local player's own row gets no buttons, only a toast pointing to
						// double-click for the profile.
						if (view.GetPlayer ().Equals (session.Player)) {  
								userButtonsView.Hide ();
								notificationLauncher.Toast (Trans.UserProfile.DoubleClickToProfile);
								return;
						}
						userButtonsView.BindPlayer (view.GetPlayer ());
						activePlayer = view.GetPlayer ();

						float offsetX = 65;
						// The buttons panel goes at x 65, and its Y is the sum of the row's, its
						// parent's and its grandparent's getY values plus 42.
						float offsetY = view.getY () + view.transform.parent.gameObject.getY () + view.transform.parent.parent.gameObject.getY () + 42f;

						userButtonsView.Positionate (offsetX, offsetY);
				}

				public void GoToMyProfile (UsersOnlineRowView view)
				{
						// Acts only for the local player's row; any other row does nothing here.
						if (view.GetPlayer ().Equals (session.Player)) {
								notificationLauncher.ForceCloseToast ();
	
								AlphaPanelLoaderModel loaderModel = new AlphaPanelLoaderModel ("User Profile Panel");
								UserProfileView userProfileView = panelLoader.Go<UserProfileView> (loaderModel);
								// The player is bound to the profile panel through MyTimer.Defer,
								// after Go has returned it, rather than at once.
								MyTimer.Defer (() => {
										userProfileView.BindPlayer (session.Player);
								});
						}
				}

				private void RequestByIndex (int requestIndex)
				{
						RenderLoading ();
						onlinePlayerProvider.RequestOnlinePlayerIds (new OnlinePlayerListCallback (RequestCountOnlinePlayersCallback));
				}

				private void RequestFirstData ()
				{
						RenderLoading ();
						// Any exception from the provider or analytics call is ignored, and in
						// that case the loading state stays on screen.
						MyTimer.setTimeout (() => {
								try {
										onlinePlayerProvider.RequestOnlinePlayerIds (new OnlinePlayerListCallback (RequestCountOnlinePlayersCallback));
										analyticsManager.SendEvent("user_request_online_users");
								} catch {
								}
						}, 500);
				}

				private void RequestCountOnlinePlayersCallback (List<IPlayerOnlineListData> _playersIds)
				{
						try {
								// Replaces the whole list and renders the current page; page is
								// not reset, so a reload keeps the current page number.
								this.playersIds = _playersIds;
								ShowSubSet ();
						} catch {
						}
				}

				private int MaxPages ()
				{
						if (playersIds == null) {
								return 1;
						}
						// For example, 45 entries give ceil(45 / 20) = 3 pages, and an empty list
						// gives 0.
						return (int)Math.Ceiling ((double)playersIds.Count / MAX_RESULTS);
				}
	
				private void ToogleNextPrevButtons ()
				{
						if (page == 1) {
								MySprite.Deactivate (previousButton);
						} else {
								MySprite.Activate (previousButton);
						}
		
						// Next is hidden only when page equals MaxPages exactly.
						if (page == MaxPages ()) {
								MySprite.Deactivate (nextButton);
						} else {
								MySprite.Activate (nextButton);
						}
				}

				private void ShowSubSet ()
				{
						// The avatar converter's pending work is cleared before the new page's
						// player info is requested.
						avatarTotexture.ClearPending ();
						HideUserButtons ();
						ToogleNextPrevButtons ();
						if (page == 1) {
								titleLabel.text = titleText;
						} else {
								// Pages after the first show the saved title followed by the page,
								// for example " (2)".
								titleLabel.text = titleText + " (" + page + ")";
						}
						RenderLoading ();
						List<string> strIds = SubsetPlayers (playersIds);
						playerInfoProvider.RequestPlayerInfoList (strIds, new PlayerInfoCallback (GetPlayerInfoCallback));
				}

				private List<string> SubsetPlayers (List<IPlayerOnlineListData> _playersIds)
				{
						List<string> subsetIds = new List<string> ();
						// FindAll with a predicate that always returns true builds a new list of
						// every entry, so sorting leaves the stored playersIds order untouched.
						List<IPlayerOnlineListData> sortedPlayersIds = _playersIds.FindAll (data => {
								return true;
						});

						// Ascending comparison that Reverse then flips. The local player compares
						// greater than anyone, a friend adds 100, and the higher score of the pair
						// adds 10. After reversing, the local player comes first, then friends,
						// then others, with higher scores first inside each group. For example, a
						// friend scoring 50 against a non-friend scoring 80 gives 100 to 10, so
						// the friend comes first.
						sortedPlayersIds.Sort ((dataA, dataB) => {

								if (dataA.UserId.Equals (session.Player.UserId)) {
										return 1;
								}
								if (dataB.UserId.Equals (session.Player.UserId)) {
										return -1;
								}

								int aFriendScore = session.Player.IsFriend (dataA.UserId) ? 100 : 0;
								int bFriendScore = session.Player.IsFriend (dataB.UserId) ? 100 : 0;
								int aPoints = dataA.Score <= dataB.Score ? 0 : 10;
								int bPoints = dataB.Score <= dataA.Score ? 0 : 10;
								int finalScoreA = aFriendScore + aPoints;
								int finalScoreB = bFriendScore + bPoints;
		
								if (finalScoreA > finalScoreB) {
										return 1;
								}

								if (finalScoreA < finalScoreB) {
										return -1;
						}

								return 0;
						});

						sortedPlayersIds.Reverse ();
		
						// Copies the ids for this page and stops at the end of the list; for
						// example, page 3 of 45 entries takes indexes 40 to 44.
						for (int i = (page - 1) * MAX_RESULTS; i < Math.Min(page * MAX_RESULTS, sortedPlayersIds.Count); i++) {
								subsetIds.Add (sortedPlayersIds [i].UserId);
						}

						return subsetIds;
				}

				private void GetPlayerInfoCallback (List<IPlayer> players)
				{
						usersOnlineGridView.Render (players);

						MyTimer.Defer(() => {
								userButtonsView.Hide ();
						});
				}

				private void Deactive ()
				{
						try {
								// Runs as the completion callback of Hide's tween; any exception
								// is ignored.
								MySprite.SetActive (gameObject, false);
						} catch {
						}
				}

				private void Active ()
				{
						MySprite.SetActive (gameObject, true);
				}

				private void RenderLoading ()
				{
						usersOnlineGridView.RenderLoading ();
				}
		} 
} 
