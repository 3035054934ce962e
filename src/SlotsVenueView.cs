/*
 * Main venue screen handlers for the buttons: spin, auto and fast spin, lines and bet, sound and
 * panels. Line and bet changes are ignored while the state machine is in SPIN. Changing lines
 * while a result is shown sends the controller back to idle. Init registers this view in the
 * shared view container and sets the back callback on the panel loader.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class SlotsVenueView : View
	{
		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public ISettingsManager SettingsManager{ get; set; }

		[Inject]
		public SlotsConsoleStatus SlotsConsoleStatus { get; set; }

		[Inject]
		public SlotsViewContainer ViewContainer { get; set; }

		[Inject]
		public SlotsController SlotsController { get; set; }

		[Inject]
		public SlotsStateMachine StateMachine { get; set; }

		[Inject]
		public SlotsManager SlotsManager { get; set; }

		[Inject]
		public SlotsUserStatus UserStatus { get; set; }

		[Inject]
		public SlotsSharedStatus SharedStatus { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public SlotsSoundManager SoundManager { get; set; }

		[Inject]
		public IFXManager FxManager { get; set; }

		public SlotsSymbolFrameView SlotsSymbolFrame;
		public SlotsConsoleView ConsoleView;
		public UILabel nextSoundLabel;
		private AudioClip spinButtonSound;

		public void Init() {

			panelLoader.SetBaseGameObject (this.gameObject);

			// Callback given to the panel loader. It asks for confirmation before going back to
			// the slots home scene.
			VoidCallback a = delegate {


				notificationPanelLauncher.Confirm (Trans.Slots.ask_return_to_home, sceneController.GoToSlots);


			};
			panelLoader.SetCallback (a);
			ViewContainer.SlotsVenueView = this;
			Render ();
		}

		public void Render() {

		}

		public void PlayNextSong() {
			SoundManager.PlayNextMainSong(0.2f);
			if (nextSoundLabel != null) {
				// The label shows the sound manager's index after it moved to the next song.
				nextSoundLabel.text = "Sound " + SoundManager.currentMainSongIndex;
			}
		}

		public void GoToSlotsHome() {
			sceneController.GoToSlots ();

		}

		public void Spin() {
			this.SlotsController.Spin ();
		}

		public void ToogleAutoSpin() {
			this.SlotsConsoleStatus.ToogleAutoSpin ();

			// Turning auto spin on also starts a spin right away; turning it off does not stop the
			// current spin.
			if (this.SlotsConsoleStatus.AutoSpin) {
				this.SlotsController.Spin();
			}
		}

		public void ToogleFastSpin() {
			this.SlotsConsoleStatus.ToogleFastSpin ();
		}

		public void IncreaseLine() {
			if (this.StateMachine.isOnState ("SPIN")) {
				return;
			}
			
			this.SlotsConsoleStatus.IncreaseLine ();
			ViewContainer.linesContainerView.ResetAllLines ();
			ViewContainer.linesContainerView.ShowAniLinesFromFirstTo (this.SlotsConsoleStatus.Lines);

			// A changed line count makes the shown result stale, so the controller returns to
			// idle.
			if (this.StateMachine.isOnState ("SHOW_SPIN_RESULT")) {
				this.SlotsController.Idle();
			}
		}

		public void DecreaseLine() {
			if (this.StateMachine.isOnState ("SPIN")) {
				return;
			}

			this.SlotsConsoleStatus.DecreaseLine ();
			ViewContainer.linesContainerView.ResetAllLines ();
			ViewContainer.linesContainerView.ShowAniLinesFromFirstTo (this.SlotsConsoleStatus.Lines);

			if (this.StateMachine.isOnState ("SHOW_SPIN_RESULT")) {
				this.SlotsController.Idle();
			}
		}

		public void IncreaseBet() {
			if (this.StateMachine.isOnState ("SPIN")) {
				return;
			}
			
			this.SlotsConsoleStatus.IncreaseBet ();
		}

		public void DecreaseBet() {
			if (this.StateMachine.isOnState ("SPIN")) {
				return;
			}
			
			this.SlotsConsoleStatus.DecreaseBet ();
		}

		//**********BOTON DE AJUSTES***************
		public void OpenSettings()
		{
			NoHidePrevPanelLoaderModel p = new NoHidePrevPanelLoaderModel("Settings Panel");
			panelLoader.Go(p,false);
		}

		//*****BOTON DE SHOP VIP*******
		public void OpenBuyVip()
		{
			// Opens the same chip shop panel as OpenBuyCoins; the panel is loaded without hiding
			// the current one.
			NoHidePrevPanelLoaderModel p = new NoHidePrevPanelLoaderModel("Shop/Chip Shop Panel");
			panelLoader.Go (p,false);
		}

        public void OpenBuyCoins()
        {
            NoHidePrevPanelLoaderModel p = new NoHidePrevPanelLoaderModel("Shop/Chip Shop Panel");
            panelLoader.Go(p, false);
        }

		public void SyncronizeVenueStatus() {
			// Asynchronous: bonus, multiplier, free coins and jackpot are updated only when the
			// venue status request completes.
			this.SlotsManager.GetVenueStatus (this.SlotsConsoleStatus.Venue)
				.Done ((SlotVenueStatus venueStatus) => {
				UserStatus.Update (venueStatus.UserStatus.Bonus, venueStatus.UserStatus.BonusMultiplier, venueStatus.UserStatus.FreeCoins);
				SharedStatus.UpdateJackpot (venueStatus.SharedStatus.Jackpot);
			});
		}

	}
}
