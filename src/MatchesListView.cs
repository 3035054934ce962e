/*
 * Shows a paged list of matches, either running ones or the session player's own, plus a sliding
 * button bar for acting on a selected player. SetAsCurrent or SetAsHistory picks the mode and
 * title that Init reads, so one of them must be called first. Init requests the match ids. Each
 * page of up to ten ids then sends two async requests, one for server time and one for match info.
 * Each callback bumps a counter that a 100 ms interval polls, and the page renders once both have
 * arrived. A generation number discards callbacks from pages that later navigation has replaced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class MatchesListView : strange.extensions.mediation.impl.View {

		public const string RESOURCES_NAME = "Matches List Panel";
		/// <summary>
		/// Page size used by SubsetMatches and MaxPages.
		/// </summary>
		public const int MAX_RESULTS        = 10;

		public MatchesListGridView matchesListGridView;
		public GameObject userButtons;
		public GameObject userButtonsArrow;
		public GameObject gridScroll;
		public UILabel titleLabel;
		public GameObject nextButton;
		public GameObject previousButton;

		public UIButton challengeButton;
		public UIButton startChatButton;
		public UIButton friendshipButton;
		public UILabel friendshipText;

		private bool showCurrentMatches;
		private int page   = 1;
		private List<string> matchesIds;
		/// <summary>
		/// activePlayer is the player whose buttons are showing. HideUserButtons clears it only
		/// when its slide-out finishes.
		/// </summary>
		IMatchInfo activeMatch;
		IPlayer activePlayer;
		/// <summary>
		/// This is false during the 500 ms after ShowUserButtons, so scroll noise or a repeat click
		/// cannot hide the bar at once.
		/// </summary>
		bool hideButtonsEnabled;

		[Inject]
		public IPlayerInfoProvider playerInfoProvider { get; set; }

		[Inject(strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER)]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher contextDispatcher { get; set; }

		[Inject]
		public ISession session { get; set; }
		[Inject]
		public INotificationPanelLauncher notificationLauncher { get; set; }
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		[Inject]
		public IMatchListProvider matchListProvider { get; set; }
		[Inject]
		public IMatchInfoProvider matchInfoProvider { get; set; }
		[Inject]
		public IServerDatetimeProvider serverDatetimeProvider { get; set; }
		[Inject]
		public IChallengeManager challengeManager { get; set; }
		[Inject]
		public IChatManager chatManager { get; set; }
		[Inject]
		public IRelationshipManager relationshipManager { get; set; }
		[Inject]
		public IChallengeValidator challengeValidator { get; set; }
		[Inject]
		public IAvatarToTexture avatarToTexture { get; set; }

		float gridScrollY;
		string titleText;

		public void Update(){
			// Drag start detection (hacky way)
			if (gridScrollY != MySprite.getY (gridScroll)) {
				// The counter drops on each detected move. While it is positive, any scroll
				// movement also asks the button bar to hide.
				if (activeMatch != null || newPagesWithoutScrollAux > 0) {
					newPagesWithoutScrollAux--;
					HideUserButtons ();
				}
				gridScrollY = MySprite.getY (gridScroll);
			}
		}
		public void Init(){
			MySprite.Deactivate (userButtons);
			MySprite.Deactivate (nextButton);
			MySprite.Deactivate (previousButton);
			gridScrollY = MySprite.getY (gridScroll);
			titleLabel.text = titleText;
			MySprite.Deactivate (previousButton);
			AskAndRenderData();
		}
		public void SetAsCurrent(){
			showCurrentMatches = true;	
			titleText = Trans.MatchesList.CURRENT_MATCHES;
		}
		public void SetAsHistory(){
			showCurrentMatches = false;	
			titleText = Trans.MatchesList.HISTORY;
		}
		public void RequestNext(){
			if (matchesIds == null) {
				return;
			}
			// The first press of Next while the counter is still positive zeroes the counter and
			// shows the scroll hint toast once.
			if (newPagesWithoutScrollAux > 0) {
				newPagesWithoutScrollAux = 0;
				notificationLauncher.Toast (Trans.UserProfile.ScrollToSee);
			}
			// On the last page the page number stays the same, but ShowSubSet still reloads it.
			if (page < MaxPages()) {
				page++;
			}
			ShowSubSet ();
		}
		public void RequestPrevious(){
			if (matchesIds == null || page == 1) {
				return;
			}
			page--;
			ShowSubSet ();
		}
		public void ShowUserButtons(IPlayer player, float x, float y){
			// Is it the same player?
			if (player.Equals (activePlayer)) {
				HideUserButtons ();
				return;
			}
			// Offset
			y += 80;
			x += 250;
			hideButtonsEnabled = false;

			MySprite.Activate (userButtons);
			// When no player is selected, the bar jumps off-screen to x 900 and slides in over 0.4
			// s. If another player is already selected, the bar and arrow move to the new row in
			// 0.1 s.
			if (activePlayer == null) {
				MySprite.setX (userButtons, 900);
				MySprite.setY (userButtonsArrow, y);
				LeanTween.moveLocalX (this.userButtons, x, 0.4f).setEase (LeanTweenType.easeInOutQuad);
			} else {
				LeanTween.moveLocalX (this.userButtons, x, 0.1f).setEase (LeanTweenType.easeInOutQuad);
				LeanTween.moveLocalY (this.userButtonsArrow, y, 0.1f).setEase (LeanTweenType.easeInOutQuad);
			}
			activePlayer = player;
			MyTimer.setTimeout (delegate{
				hideButtonsEnabled = true;
			}, 500);
			RenderUserButtons();
		}
		public void HideUserButtons(){
			if (hideButtonsEnabled) {
				hideButtonsEnabled = false;
				// activePlayer is cleared and the bar deactivated only when the slide completes,
				// so during those 0.2 s the old player is still active.
				LeanTween.moveLocalX (this.userButtons, 900, 0.2f).setEase (LeanTweenType.easeInOutQuad).setOnComplete(delegate {
					activePlayer = null;
					MySprite.Deactivate (userButtons);
				});
			}
		}
		public void SeeProfile(){
			if (activePlayer == null) {
				return;
			}
			// The player is copied because HideUserButtons will null activePlayer when its
			// animation completes.
			IPlayer closurePlayer = activePlayer;
			HideUserButtons ();
			MyTimer.Defer (delegate {
				var model = new AlphaPanelLoaderModel (UserProfileView.RESOURCES_NAME);
				var go = this.panelLoader.Go (model);
				// BindPlayer is called 150 ms after the profile panel is created, so it runs after
				// the panel's own setup.
				MyTimer.setTimeout (delegate {
					go.GetComponent<UserProfileView> ().BindPlayer (closurePlayer);
				}, 150);
			});
		}
		public void Challenge(){
			if (activePlayer != null) {
				contextDispatcher.Dispatch("START_CHALLENGE_PLAYER", activePlayer);
			}
		}
		public void Chat(){
			if (activePlayer != null) {
				chatManager.StartPrivateChat (activePlayer);
			}
		}
		/// <summary>
		/// Toggles friendship with the selected player, then refreshes the button label to match.
		/// </summary>
		public void AddAsFriend(){
			if (activePlayer == null) {
				return;
			}
			var players = new List<IPlayer>{ activePlayer };
			if (!session.Player.IsFriend (activePlayer)) {
				relationshipManager.AddFriendsToSessionPlayer (players);
			} else {
				relationshipManager.RemoveFriendsToSessionPlayer (players);
			}
			RenderUserButtons();
		}
		public IPlayer GetActivePlayer(){
			return activePlayer;
		}
		/// <summary>
		/// Sets the friendship label and enables the challenge button from the current friend state
		/// and challenge validator.
		/// </summary>
		private void RenderUserButtons(){
			if (activePlayer == null) {
				return;
			}
			if (!session.Player.IsFriend (activePlayer)) {
				friendshipText.text = Trans.UserProfile.ADD_AS_FRIEND;
			} else {
				friendshipText.text = Trans.UserProfile.REMOVE_AS_FRIEND;
			}
			if (challengeValidator.CanPlayerBeChallenged (activePlayer)) {
				MySprite.EnableButton (challengeButton.GetComponent<UIButton>());
			} else {
				MySprite.DisableButton (challengeButton.GetComponent<UIButton>());
			}
		}
		private void AskAndRenderData(){
			Active ();
			RenderLoading ();
			RequestFirstData();
		}
		public void SetActivePlayer(IPlayer _activePlayer){
			activePlayer = _activePlayer;
		}
		private void RequestFirstData(){
			if (this.showCurrentMatches) {
				// Running matches are requested for everyone. History is requested only for the
				// session player's id.
				matchListProvider.RequestRunningMatches (RequestMatchesListIdsCallback);
			} else {
				matchListProvider.RequestUserMatches (RequestMatchesListIdsCallback, new List<string>{
					session.Player.UserId
				});
			}
		}
		/// <summary>
		/// Stores the full id list and renders the current page from it.
		/// </summary>
		private void RequestMatchesListIdsCallback(List<string> _matchesIds){
			matchesIds = _matchesIds;
			ShowSubSet ();
		}
		/// <summary>
		/// Example: 25 ids give ceil(2.5) = 3 pages; a null list counts as 1 page and an empty list
		/// gives 0.
		/// </summary>
		private int MaxPages(){
			if (matchesIds == null) {
				return 1;
			}
			return (int)Math.Ceiling (matchesIds.Count / (double)MAX_RESULTS);
		}
		private void ToogleNextPrevButtons(){
			if (page == 1) {
				MySprite.Deactivate (previousButton);
			} else {
				MySprite.Activate (previousButton);
			}
			if (page == MaxPages ()) {
				MySprite.Deactivate (nextButton);
			} else {
				MySprite.Activate (nextButton);
			}
		}
		private void ShowSubSet(){
			// Clears pending avatar loads, hides the bar and updates the paging buttons and title
			// before the new requests go out.
			avatarToTexture.ClearPending ();
			HideUserButtons ();
			ToogleNextPrevButtons();
			if (page == 1) {
				titleLabel.text = titleText;
			} else {
				titleLabel.text = titleText + " (" + page + ")";
			}
			RenderLoading ();
			List<string> subset = SubsetMatches (matchesIds);
			ResetAuxInfo ();
			// Stops any poller left from a previous page so that only one interval checks the
			// counter.
			if (this.datetimeMatchInfoListCallbackId != -1) {
				MyTimer.clearInterval (this.datetimeMatchInfoListCallbackId);
			}
			// Callbacks that arrive after a newer ShowSubSet see a different generation and are
			// ignored. This way a slow earlier page cannot overwrite the current one.
			int generation = ++requestGeneration;
			serverDatetimeProvider.Request (delegate(DateTime _d) {
				if (generation == requestGeneration) {
					ServerDatetimeReady (_d);
				}
			});
			this.datetimeMatchInfoListCallbackId = MyTimer.setInterval(this.DatetimeMatchInfoListCallback, 100);
			matchInfoProvider.RequestMatchInfoList (subset, delegate(List<IMatchInfo> _list) {
				if (generation == requestGeneration) {
					GetMatchInfoCallback (_list);
				}
			});
		}

		int datetimeMatchInfoListCallbackId = -1;
		/// <summary>
		/// Counts how many of the two per-page responses have arrived: 2 means both.
		/// </summary>
		int datetimeMatchInfoListCallbackAux = 0;
		int requestGeneration = 0;
		private void ResetAuxInfo(){
			datetimeMatchInfoListCallbackAux = 0;
		}
		private List<string> SubsetMatches(List<string> _matchesIds){
			List<string> subset = new List<string> ();
			// Example: page 2 of 25 ids copies indexes 10 to 19, and page 3 copies 20 to 24.
			for (int i = (page - 1) * MAX_RESULTS; i < Math.Min (page * MAX_RESULTS, _matchesIds.Count); i++) {
				subset.Add (_matchesIds [i]);
			}
			return subset;
		}
		DateTime serverDatetime;
		private void ServerDatetimeReady(DateTime _serverDatetime){
			serverDatetime = _serverDatetime;
			datetimeMatchInfoListCallbackAux++;
		}
		/// <summary>
		/// Starts at 3 and is lowered by scroll moves in Update; RequestNext zeroes it.
		/// </summary>
		int newPagesWithoutScrollAux = 3;
		List<IMatchInfo> matchInfoList;
		private void GetMatchInfoCallback(List<IMatchInfo> _matchInfoList){
			matchInfoList = _matchInfoList.FindAll ((IMatchInfo matchinfo) => {
				return session.Player.IsVip() || true;
			});
			// This is the second of the two arrivals that DatetimeMatchInfoListCallback waits for.
			datetimeMatchInfoListCallbackAux++;
		}
		private void DatetimeMatchInfoListCallback(){
			// With both responses in, it stops polling and renders. An empty page instead steps
			// back one page on the next tick; for example, page 3 with no results goes back to
			// page 2.
			if (datetimeMatchInfoListCallbackAux == 2) {
				MyTimer.clearInterval (this.datetimeMatchInfoListCallbackId);
				if (matchInfoList.Count > 0) {
					matchesListGridView.Render (matchInfoList, serverDatetime);
				} else {
					MyTimer.Defer(RequestPrevious);
				}
				ResetAuxInfo ();
			}
		}
		private void Deactive(){
			MySprite.SetActive (this.gameObject, false);
		}
		private void Active(){
			MySprite.SetActive (this.gameObject, true);
		}
		private void RenderLoading(){
			matchesListGridView.RenderLoading ();
		}
	}
}
