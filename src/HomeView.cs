/*
 * Drives the home screen. Init, called once by the mediator, prepares the panel loader, the
 * platform menu, the background and the scroll bar, then calls Refresh, which sets button
 * visibility from the session player's guest and credential state. The other public methods are UI
 * entry points. Each opens a named panel through the shared panel loader or changes scene through
 * the scene controller, and some send guests to live registration instead. The mediator re-runs
 * Refresh whenever the session player changes.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS {
	public class HomeView : View {
		[Inject]
		public ISceneController sceneController { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
		
		[Inject]
		public AssetContainer assetContainer { get; set; }

		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }

		[Inject]
		public SceneTransitionService sceneTransitionService { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		public UIScrollBar scrollBar;

		public UI2DSprite background;

		public GameObject mainManuSD;

		public GameObject mainManuWP;

		public LinkButtonView infoButton;

		public GameObject loginButton;

		public GameObject confirmAccountButton;

		public UILabel confirmAccountLabel;

		public GameObject coinTopBar;

		public UIWidget superSlotsButton;

		// Called by Binder
		public void Init () {
			// Sets this home object as the panel loader's base before any panel is opened. The
			// back callback set next asks for confirmation, and the confirmation's callback quits
			// the application.
			panelLoader.SetBaseGameObject (this.gameObject);
			VoidCallback back_callback = delegate {
				this.notificationPanelLauncher.Confirm (Trans.HomeButtons.quitApp, delegate() {
					Application.Quit ();
				});
			};
			panelLoader.SetCallback(back_callback);
			// Web player builds keep the mainManuWP menu and all others keep mainManuSD, so
			// exactly one of the two is deactivated.
			if (this.platformInfo.IsWebPlayer()) {
				MySprite.Deactivate (this.mainManuSD);
			}
			else {
				MySprite.Deactivate (this.mainManuWP);
			}
			this.background.sprite2D = this.assetContainer.GameHomeBackground;
			// The background is forced to 1366 by 1366, whatever size the sprite has.
			this.background.width = 1366;
			this.background.height = 1366;
			this.scrollBar.alpha = 0.5f;
			this.scrollBar.foregroundWidget.alpha = 0.5f;
			this.scrollBar.backgroundWidget.alpha = 0.5f;
			// The scroll bar is moved off-screen and also deactivated. The deferred block
			// re-activates it on the next tick and re-applies the half alpha, but nothing in this
			// class moves it back from x 5000.
			this.HideScrollBar ();
			// To hide it when open the game
			MySprite.Deactivate (scrollBar.gameObject);
			MyTimer.Defer (delegate () {
				MySprite.Activate (scrollBar.gameObject);
				this.scrollBar.alpha = 0.5f;
				this.scrollBar.foregroundWidget.alpha = 0.5f;
				this.scrollBar.backgroundWidget.alpha = 0.5f;
			});

			infoButton.SetOnMouseOver(EnableOpenLink);
			infoButton.SetOnMouseOut(DisableOpenLink);

			// Ending with Refresh makes the buttons match the player before any session event
			// arrives.
			this.Refresh ();
		}

		/// <summary>
		/// Starts from a baseline with login and confirm-account hidden and super slots shown, then
		/// applies the checks in order, so a later check can undo an earlier one. For example, a
		/// player who is both a guest and a registered guest gets the login button and keeps super
		/// slots, because the registered-guest check re-activates the button after the guest check
		/// hid it. A non-guest without validated credentials also gets the confirm-account button.
		/// </summary>
		public void Refresh() {
			ISessionPlayer player = this.session.Player;
			MySprite.Deactivate (this.loginButton);
			MySprite.Deactivate (this.confirmAccountButton);
			MySprite.Activate(this.superSlotsButton);
			if (player.IamGuest ()) {
				MySprite.Activate (this.loginButton);
			}
			if (player.IamGuest ()) {
				MySprite.Deactivate(this.superSlotsButton);
			}
			if (player.IamRegisteredGuest ()) {
				MySprite.Activate(this.superSlotsButton);
			}
			if (!player.IamGuest () && !player.HasAnyCredentialsValidated) {
				MySprite.Activate (this.confirmAccountButton);
			}
		}

		public void GoToCustomVenue() {
			if (this.session.Player.IamGuest ()) {
				this.liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.PLAY_REASON);
				return;
			}
			// Guests always go to registration. Registered guests may enter up to level 4; at
			// level 5 or higher they are asked to register instead.
			if (this.session.Player.IamRegisteredGuest () && this.session.Player.Score.Level > 4) {
				this.liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.FORCE_REGISTERED_GUEST_REASON);
				return;
			}
			this.sceneController.GoToCustomVenue ();
		}

		public void GoToCustomMatchOffline() {
			this.sceneController.GoToCustomMatchOffline ();
		}

		public void GoToMoreGames () {
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel ("More Games Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);

		}

		public void OpenCollectibles (){
			dispatcher.Dispatch (CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK, true);
		}

		public void GoToAvatarometer () {
			ISessionPlayer player = this.session.Player;
			// A non-guest whose sex is undefined must first choose an avatar gender. Otherwise the
			// virtual store request is sent first, and the scene switch follows on a 50 MyTimer
			// delay.
			if (!player.IamGuest () && player.Sex.IsUndefined()) {
				liveRegisterLauncher.LaunchDefineAvatarGender ();
			} else {
				this.sfsMediator.RequestVirtualStore ();
				MyTimer.setTimeout (delegate {
					this.sceneController.GoToAvatarometer ();
				}, 50);
			}
		}


		public void GoToLogin () {
			liveRegisterLauncher.LaunchLiveRegister(LiveRegisterLauncher.GENERIC_REASON);
		}

		// The user menu
		public void GoToUserProfile() {
			// Guests get no profile panel and no feedback.
			if (this.session.Player.IamGuest ()) {
				return;
			}
			AlphaPanelLoaderModel model = new AlphaPanelLoaderModel ("User Profile Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);
			// The player is bound one deferred tick after the panel clone is created, reading the
			// session player at that moment.
			MyTimer.Defer (delegate() {
				UserProfileView viewContainer = panelClone.GetComponent<UserProfileView> ();
				viewContainer.BindPlayer (this.session.Player);
			});
		}


		public void GoToHighscores () {
			AlphaPanelLoaderModel model = new AlphaPanelLoaderModel ("Highscore Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);
		}

		public void GoToShop () {
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel ("Shop/Shop Home Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);
		}

		public void ShowConfirmAccount () {
			NoAnimationNoHidePrevPanelLoaderModel model = new NoAnimationNoHidePrevPanelLoaderModel (GuestLiveConfirmAccountView.RESOURCES_NAME);
			this.panelLoader.Go (model, false);
		}

		public void ShowVIPFeatures () {
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel ("Shop/Vip Shop Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);
		}
		
		public void ShowSettings() {
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel ("Settings Panel");
			GameObject panelClone = this.panelLoader.Go(model, false);
		}

		private string getInstructionUrl() {
			string zoneName = this.sfsConfig.ZoneName () ;
			Dictionary<string,string> urls = new Dictionary<string, string> () {
				{"car", Trans.Settings.RulesFrenchBiliards},
				{"che", Trans.Settings.RulesCheckers},
				{"css", Trans.Settings.RulesChess},
				{"co4", Trans.Settings.RulesConnect4},
				{"dom", Trans.Settings.RulesDominioes},
				{"par", Trans.Settings.RulesParcheesi},
				{"ba8", Trans.Settings.Rules8Ball},
				{"ba9", Trans.Settings.Rules9Ball},
				{"bri", Trans.Settings.RulesBrisca},
				{"tut", Trans.Settings.RulesTute}
			};
			// The server zone name selects the rules link. A zone missing from the table makes the
			// indexer throw KeyNotFoundException.
			return urls[zoneName];
		}
	
		public void GoToInstructions() {
			// Only mobile platforms open the rules link; elsewhere this does nothing.
			if(this.platformInfo.IsMobile()){
				Application.OpenURL(getInstructionUrl());
			}
		}

		public void EnableOpenLink() {
			try{
			}catch{}
		}

		public void DisableOpenLink() {
			try{
			}catch{}
		}

		public void ShowUsersOnline(){
			AlphaPanelLoaderModel model = new AlphaPanelLoaderModel("Users Online Panel");
			this.panelLoader.Go(model, false);
		}

		public void ShowChipsShop(){
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Shop/Chip Shop Panel");
			GameObject panel = this.panelLoader.Go(model, false);
		}

		public void ShowMatchesOnline() {
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Matches List Panel");
			// Online matches and match history share one panel prefab. SetAsCurrent here and
			// SetAsHistory below choose which list it shows.
			MatchesListView panel = this.panelLoader.Go<MatchesListView>(model);
			panel.SetAsCurrent();
		}

		public void ShowHistoryMatches() {
			// Guests are sent to registration, using the parameterless launcher call, instead of
			// seeing their history.
			if (this.session.Player.IamGuest()) {
				liveRegisterLauncher.LaunchLiveRegister();
				return;
			}
			DefaultPanelLoaderModel model = new DefaultPanelLoaderModel("Matches List Panel");
			MatchesListView panel = this.panelLoader.Go<MatchesListView>(model);
			panel.SetAsHistory();
		}

		public void GoToSlots() {
			this.sceneController.GoToSlots ();
		}

		private void HideScrollBar() {
			// Hides the bar by moving it to x 5000 rather than deactivating it.
			MySprite.setX (scrollBar.gameObject, 5000);
		}
	}
}
