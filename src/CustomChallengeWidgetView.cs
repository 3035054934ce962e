/*
 * Drives the custom challenge panel: the player picks a venue, sets match options in a form, fills
 * up to three opponent slots and sends the challenge. Init renders the venue buttons and parks the
 * panel at Y 9999; StartChallenge then slides it in with the first opponent set. SelectVenue
 * reveals the form and player list, and form changes update the shared static lastConfiguration,
 * whose players mode decides how RefreshSelectPlayer fills slots and whether the limbo checkbox
 * shows. ConfirmChallenge hands the players to the challenge manager and switches to a waiting
 * state; rejection and confirmation callbacks then close the panel through the panel loader.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class CustomChallengeWidgetView : View
	{
		public const string RESOURCES_NAME = "Challenge/Custom Challenge Panel";
		public const string FORM_RESOURCES_NAME = "Custom Match Form";
		public const string ALL_PLAYERS_ARE_RANDOM_EVENT = "ALL_PLAYERS_ARE_RANDOM";
		private const string INVITE_A = "A";
		private const string INVITE_B = "B";
		private const string INVITE_C = "C";
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		[Inject]
		public IChallengeManager challengeManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IMatchConfigurationFactory matchConfigurationFactory { get; set; }

		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }

		/// <summary>
		/// Static, so the last form configuration survives between panel openings and is shared by
		/// every instance; Init only reloads it from appConfig while it is still null.
		/// </summary>
		public static IConfigDefinition lastConfiguration = null;
		public GameObject venueContainer;
		public GameObject gameModeContainer;
		public CheckBoxStandaloneView findLimboPlayersCheckbox;
		public ChallengeSelectPlayerView playerContainer; 
		public CustomChallengeGamesModeView gamesModePreview;

		public List<UISprite> venueButtons;
		public ChallengeAddOnlinePlayerView onlinePlayers;

		public UIButton rejectStartChallengeButton;
		public UIButton confirmChallengeButton;
		public UIButton rejectChallengeButton;
		public UIGrid buttonsGrid;

		/// <summary>
		/// The opponent passed to StartChallenge; RefreshSelectPlayer puts it back into the first
		/// slot when the players mode would leave it empty, and clears it from later slots.
		/// </summary>
		private IPlayer startPlayerToChallenge;
		private IPlayer playerToChallenge;
		private IPlayer playerToChallengeB;
		private IPlayer playerToChallengeC;
		private IVenue challengeVenue;
		private bool findPlayersOnLimbo = true;
		private CustomChallengeFormView formView;
		private IChallenge currentChallenge;
		/// <summary>
		/// Captured in RenderVenues before the row may be moved, so
		/// ShowWaitingChallengeConfirmation can tween the venue row back to it.
		/// </summary>
		private float initialVenuesPos;
		/// <summary>
		/// Set to INVITE_A, INVITE_B or INVITE_C by the invite buttons to tell SelectPlayerToInvite
		/// which slot the chosen player fills.
		/// </summary>
		private string currentInvitePlayer = string.Empty;
		/// <summary>
		/// Defaults to an empty delegate so Init can call it without a null check; it runs after
		/// the venues render and before the player slots are refreshed.
		/// </summary>
		public VoidCallback PostInitCallback = () => { };

		public void Init()
		{
			if(lastConfiguration == null)
				UpdateLastConfiguration();

			challengeVenue = null;
			CreateForm();
			// The panel stays at Y 9999 until Show moves it to 800 and tweens it to 0.
			MySprite.setY(base.gameObject, 9999, -1);
			HideAllElements();
			RenderVenues();
			PostInitCallback();
			RefreshSelectPlayer();
			MySprite.Activate(rejectStartChallengeButton);
			MySprite.Deactivate(rejectChallengeButton);
			MySprite.Deactivate(confirmChallengeButton);
			buttonsGrid.Reposition();
			findLimboPlayersCheckbox.dispatcher.AddListener("change", OnChangeFindLimboUsers);
			// The checkbox value is read through MyTimer.Defer after the listener is attached, so
			// findPlayersOnLimbo starts from whatever the checkbox holds at that later point.
			MyTimer.Defer(delegate {
				findPlayersOnLimbo = findLimboPlayersCheckbox.Value;
			});
			playerContainer.dispatcher.AddListener(ALL_PLAYERS_ARE_RANDOM_EVENT, OnAllPlayerAreRandom);
		}

		public void OnAllPlayerAreRandom()
		{
			// Deferred and guarded: only a current custom challenge is rejected, so before any
			// challenge is sent this does nothing.
			MyTimer.Defer(delegate {
				if(currentChallenge == null || !currentChallenge.IsCustomChallenge)
					return;
				RejectCurrentChallenge();
			});
		}

		public void StartChallenge(IPlayer player)
		{
			panelLoader.DisableBackButton();
			startPlayerToChallenge = player;
			playerToChallenge = player;
			RenderStartChallege();
		}

		public void OnChangeFindLimboUsers()
		{
			findPlayersOnLimbo = findLimboPlayersCheckbox.Value;
		}

		public void ConfirmCurrentChallenge()
        {
			// Confirms challengeManager.NextChallenge, not currentChallenge, then returns to the
			// previous panel.
			challengeManager.ConfirmChallengeByUser(challengeManager.NextChallenge.Id);
			Hide();
		}

		public void OnChallengeconfirmed(IChallenge challenge)
		{
			Hide ();
		}

		public void OnPlayerRejectsChallenge(string challengeId, string userId)
		{
			// Ignores rejections for any challenge other than the one this panel sent.
			if(currentChallenge == null || currentChallenge.Id != challengeId)
				return;

			playerContainer.PlayerRejectsChallenge(userId);
		}

		public void RejectCurrentChallenge()
		{
			challengeManager.RejectChallengeByUser (currentChallenge.Id);
		}

		public void OnRejectChallenge(IChallenge challenge)
		{
			// Rejections of other challenges are ignored; for the current one the panel closes and
			// may open the next pending challenge.
			if(challenge == null || currentChallenge == null || currentChallenge.Id != challenge.Id)
				return;
			
			panelLoader.DisableBackButton ();
			HideOrShowNextChallenge();
		}

		public void OnFormReady() {
			BindForm(lastConfiguration);
			formView.dispatcher.AddListener("change", OnFormChange);
			LayerHelper.SetLayerRecursively(gameModeContainer.gameObject, base.gameObject.layer);
		}

		public void OnFormChange(IEvent evt) {
			// Each form edit stores the new config in the static lastConfiguration before
			// refreshing slots and the checkbox, since both read the players mode from it.
			lastConfiguration = formView.GetConfig();
			RefreshSelectPlayer();
			RenderFindLimboPlayersCheckbox();
		}

		public void SwitchPlayersBC()
		{
			// Swaps the first and second opponent slots; SwitchPlayersCD swaps the second and
			// third. Each refresh reapplies the players-mode rules.
			IPlayer temp = playerToChallenge;
			playerToChallenge = playerToChallengeB;
			playerToChallengeB = temp;
			RefreshSelectPlayer();
		}

		public void SwitchPlayersCD()
		{
			IPlayer temp = playerToChallengeB;
			playerToChallengeB = playerToChallengeC;
			playerToChallengeC = temp;
			RefreshSelectPlayer();
		}

		public void InvitePlayerA()
		{
			currentInvitePlayer = INVITE_A;
			ShowOnlinePlayers ();
		}

		public void InvitePlayerB()
		{
			currentInvitePlayer = INVITE_B;
			ShowOnlinePlayers ();
		}

		public void InvitePlayerC()
		{
			currentInvitePlayer = INVITE_C;
			ShowOnlinePlayers ();
		}

		public void SelectPlayerToInvite(IPlayer player)
		{
			// A player already in any slot, the session player included, is matched by Username;
			// in that case no slot changes and the online list stays open.
			bool exist = GetChallengedPlayers().Exists(delegate (IPlayer playerNode) {
				return playerNode != null && playerNode.Username == player.Username;
			});

			if(exist)
				return;

			if(currentInvitePlayer == INVITE_A)
				playerToChallenge = player;

			if(currentInvitePlayer == INVITE_B)
				playerToChallengeB = player;

			if(currentInvitePlayer == INVITE_C)
				playerToChallengeC = player;

			RefreshSelectPlayer ();
			HideOnlinePlayers ();
			RenderFindLimboPlayersCheckbox ();
		}

		public void SelectVenue(GameObject button)
		{
			// Button index equals venue index because RenderVenues gives button i the sprite of
			// venue i.
			int buttonIndex = venueButtons.IndexOf(button.GetComponent<UISprite>());
			IVenue venue = GetVenue(buttonIndex);
			challengeVenue = venue;
			MySprite.Activate(confirmChallengeButton);
			buttonsGrid.Reposition();
			RenderSelectCustomMatch();
			RefreshSelectPlayer();
			playerContainer.Show();
			RenderFindLimboPlayersCheckbox();
		}

		public void RemoveListeners()
		{
			findLimboPlayersCheckbox.dispatcher.RemoveListener("change", OnChangeFindLimboUsers);
		}

		public void RejectStartChallenge()
		{
			HideOrShowNextChallenge();
		}

		public void ConfirmChallenge()
		{
			// Guests cannot send a challenge: the panel closes and the registration flow is
			// launched on the next deferred tick instead.
			if (session.Player.IamAnyKindGuest ()) {
				this.Hide ();
				MyTimer.Defer (() => {
					this.liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.CHALLENGE_REASON);
				});
				return;
			}

			IVenue venue = this.challengeVenue;
			bool findOnLimbo = this.findPlayersOnLimbo;
			IConfigDefinition configDefinition = this.formView.GetConfig();
			MatchConfiguration matchConfiguration = this.matchConfigurationFactory.Create(configDefinition);
			// GetChallengedPlayers always has four entries with the session player first; GetRange
			// keeps the first N for the players mode, e.g. 2 gives [self, first opponent], and
			// kept slots may still be null.
			List<IPlayer> challenged = this.GetChallengedPlayers().GetRange(0, matchConfiguration.PlayersMode.GetNumberPlayers());

			// Couples mode reorders indexes 0,1,2,3 into 0,2,1,3, so [self, A, B, C] is sent as
			// [self, B, A, C]; it reads four entries and so needs a players count of four.
			if(matchConfiguration.PlayersMode.IsCouples()) {
				List<IPlayer> couples = new List<IPlayer>();
				couples.Add(challenged[0]);
				couples.Add(challenged[2]);
				couples.Add(challenged[1]);
				couples.Add(challenged[3]);
				challenged = couples;
			}

			// The waiting state is shown before the challenge is created; currentChallenge comes
			// from ChallengeCustom's return value, which later rejection callbacks compare
			// against.
			ShowWaitingChallengeConfirmation(matchConfiguration);
			currentChallenge = challengeManager.ChallengeCustom (challenged, venue, matchConfiguration, findOnLimbo);
		}

		private void RenderFindLimboPlayersCheckbox()
		{
			MySprite.Activate(findLimboPlayersCheckbox.gameObject);

			// Counts filled slots including the session player. The checkbox stays visible only
			// when the mode is not two players and at least three slots are filled: four-player
			// mode with self and one opponent counts 2 and hides it, while adding a second
			// opponent shows it.
			int countPlayers = 0;
			GetChallengedPlayers().ForEach(delegate (IPlayer player) {
				if(player != null)
					countPlayers++;
			});

			if(GetPlayerMode().GetNumberPlayers() == 2)
				MySprite.Deactivate(findLimboPlayersCheckbox.gameObject);
			else {
				if(countPlayers <= 2)
					MySprite.Deactivate(findLimboPlayersCheckbox.gameObject);
			}
		}

		private void ShowWaitingChallengeConfirmation(MatchConfiguration matchConfiguration)
		{
			playerContainer.RenderWaitingPlayers ();
			gamesModePreview.BindMatch (matchConfiguration, true);
			MySprite.Deactivate (formView);
			MySprite.Activate (rejectChallengeButton);
			MySprite.Deactivate (rejectStartChallengeButton);
			MySprite.Deactivate (confirmChallengeButton);
			buttonsGrid.Reposition ();
			// Finds the selected venue button by the sprite name built in RenderVenues, e.g. a
			// venue named "Beach" maps to "limbo-venue-beach", then restores it to full size and
			// the row to its original Y.
			string challengeVenueName = "limbo-venue-" + challengeVenue.Name.ToLower();
			UISprite selectedVenue = venueButtons.Find(delegate (UISprite venueButtonNode) {
				return venueButtonNode.spriteName == challengeVenueName;
			});
			LeanTween.scale (selectedVenue.gameObject, new Vector2 (1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);
			LeanTween.moveLocal (selectedVenue.gameObject, new Vector3(0f, 35f), 0.5f);
			LeanTween.moveLocalY (venueContainer, initialVenuesPos, 0.5f);
		}

		private void ShowOnlinePlayers()
		{
			onlinePlayers.Show (GetChallengedPlayers());
		}

		private void HideOnlinePlayers()
		{
			onlinePlayers.Hide();
		}

		private void RenderStartChallege()
		{
			Show ();
			MySprite.Activate (venueContainer);
		}

		private void Hide()
		{
			panelLoader.EnableBackButton ();
			panelLoader.Back ();
		}

		private void HideOrShowNextChallenge()
		{
			Hide ();
			// The next-challenge check runs 100 later, after Hide has navigated back; if a next
			// challenge exists, a challenge panel is opened and handed it through its
			// PostInitCallback.
			MyTimer.setTimeout (delegate {
				if(challengeManager.NextChallenge == null)
					return;

				ChallengePanelLoaderModel model = new ChallengePanelLoaderModel ("Challenge/Challenge Panel");
				ChallengeWidgetView view = panelLoader.Go<ChallengeWidgetView> (model, false);
				view.PostInitCallback = delegate {
					view.ChallengeReceived (challengeManager.NextChallenge);
				};
			}, 100);
		}

		private void RenderVenues()
		{
			initialVenuesPos = MySprite.getY(venueContainer);

			// First pass names each button after its venue and makes it invisible at zero scale;
			// buttons beyond the venue count are then deactivated.
			for (int index = 0; index < CountVenues (); index++) {
				UISprite venueButton = venueButtons [index];
				venueButton.spriteName = "limbo-venue-" + this.GetVenue (index).Name.ToLower ();
				TweenAlpha.Begin (venueButton.gameObject, 0.0f, 0.0f);
				venueButton.gameObject.transform.localScale = new Vector3 (0f, 0f, 1f);
			}

			for (int index = CountVenues(); index < venueButtons.Count; index++)
				MySprite.Deactivate (venueButtons [index].gameObject);

			// Second pass fades and scales each button in with a delay of 150 + 50 × index, so
			// venues 0, 1 and 2 start at 150, 200 and 250.
			for (int index = 0; index < CountVenues (); index++) 
			{
				// Declared inside the loop, so each delayed delegate captures its own button
				// rather than the last one.
				UISprite venueButton = venueButtons[index];

				MyTimer.setTimeout(delegate {
					TweenAlpha.Begin(venueButton.gameObject, 0.8f, 1f);
					LeanTween.scale(venueButton.gameObject, new Vector2(1f, 1f), 0.5f).setEase(LeanTweenType.easeOutBack);
				}, 150 + index * 50);
			}

			// With three or fewer venues the row moves to Y 170; initialVenuesPos was already
			// captured above.
			if(CountVenues() <= 3)
				MySprite.setY(venueContainer.gameObject, 170f, -1f);
		}

		private void ShowSelectedVenue()
		{
			// The selected button scales and moves to the form's VenueScale, VenueX and VenueY;
			// every other button fades out and shrinks to zero.
			venueButtons.ForEach(delegate (UISprite venueButton) {
				string challengeVenueName = "limbo-venue-" + challengeVenue.Name.ToLower();
				if(venueButton.spriteName == challengeVenueName) {
					LeanTween.scale (venueButton.gameObject, new Vector2(formView.VenueScale, formView.VenueScale), 0.5f).setEase(LeanTweenType.easeOutBack);
					LeanTween.moveLocal (venueButton.gameObject, new Vector3 (formView.VenueX, formView.VenueY), 0.5f);
				}
				else {
					TweenAlpha.Begin(venueButton.gameObject, 0.5f, 0);
					LeanTween.scale (venueButton.gameObject, new Vector2(0f, 0f), 0.5f).setEase(LeanTweenType.easeOutBack);
				}
			});
		}

		private void RenderSelectCustomMatch()
		{
			ShowSelectedVenue ();
			ShowForm ();
		}

		private void ShowForm()
		{
			TweenAlpha.Begin(gameModeContainer.gameObject, 0.8f, 1f);
		}

		private void HideAllElements()
		{
			MySprite.Deactivate (venueContainer);
			playerContainer.Hide();
			gameModeContainer.GetComponent<UIWidget>().alpha = 0f;
		}

		private int CountVenues()
		{
			return appConfig.VenueConfiguration.Count();
		}

		private IVenue GetVenue(int index)
		{
			return appConfig.VenueConfiguration.Get(index);
		}

		private void Show()
		{
			MySprite.Activate (base.gameObject);
			MySprite.setY (base.gameObject, 800, -1);
			LeanTween.moveLocalY (base.gameObject, 0, 0.5f).setEase(LeanTweenType.easeOutBack);
		}

		private void UpdateLastConfiguration()
		{
			lastConfiguration = appConfig.GetDefinition();
		}

		private IPlayersMode GetPlayerMode()
		{
			// The players mode is the default option of the "playersModes" field in
			// lastConfiguration, so it follows whatever the form last stored there.
			return (IPlayersMode)lastConfiguration.GetField("playersModes").GetDefaultOption();
		}

		private void CreateForm()
		{
			// Instantiates the form prefab from Resources under gameModeContainer at unit scale
			// and origin, then gives the form a reference back to this view.
			GameObject formClone = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(FORM_RESOURCES_NAME));
			formClone.name = FORM_RESOURCES_NAME;
			formClone.transform.parent = gameModeContainer.transform;
			formClone.transform.localScale = Vector3.one;
			formClone.transform.localPosition = new Vector3(0, 0);
			formView = formClone.GetComponent<CustomChallengeFormView>();
			formView.SetCustomChallengeWidgetView(this);
		}

		private void BindForm(IConfigDefinition lastConfiguration) {
			// The form gets the full definition from appConfig plus the last chosen configuration.
			formView.BindForm(appConfig.GetDefinition(), lastConfiguration);
		}

		private List<IPlayer> GetChallengedPlayers()
		{
			// Always four entries in fixed slot order: session player, then the three opponent
			// slots, which may be null.
			return new List<IPlayer>() {
				session.Player,
				playerToChallenge,
				playerToChallengeB,
				playerToChallengeC,
			};
		}

		private void RefreshSelectPlayer()
		{
			// Two-player mode refills the first slot with the starting opponent if empty and
			// clears that opponent from the second and third slots. Three-player mode refills only
			// when both the first and second slots are empty and clears it from the third; other
			// modes leave the slots as they are.
			if(GetPlayerMode().GetNumberPlayers() == 2) {
				if(playerToChallenge == null)
					playerToChallenge = startPlayerToChallenge;
				if(playerToChallengeB == startPlayerToChallenge)
					playerToChallengeB = null;
				if(playerToChallengeC == startPlayerToChallenge)
					playerToChallengeC = null;
			}

			if(GetPlayerMode().GetNumberPlayers() == 3) {
				if(playerToChallenge == null && playerToChallengeB == null)
					playerToChallenge = startPlayerToChallenge;
				if(playerToChallengeC == startPlayerToChallenge)
					playerToChallengeC = null;
			}

			playerContainer.Render(GetChallengedPlayers(), GetPlayerMode());
		}
	}
}
