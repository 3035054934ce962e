/*
 * Runs a three-column mini slot machine panel. It wires the buttons and the lever drag, charges
 * the bet or uses a free spin for that bet, and asks the slots manager for each spin outcome. It
 * then builds a nine-symbol line that matches the outcome type and hands it to each column to stop
 * on. The flags columnsMoving, showingPrize, onFreeSpin, onBonus and isCollectiblesOpen together
 * gate SpinEnabled, so a result path that leaves one set keeps spinning locked. Init must run
 * first: it starts the chained asset bundle loads, the title lights and a status sync whose
 * failure closes the panel. Prize, bonus roulette and bonus card panels open on timers after a
 * result, and Close fades the panel out and destroys it 210 ms later.
 */
namespace CoreNS {
	using System;
	using System.Collections.Generic;
	using uPromise;
	using UnityEngine;
	using strange.extensions.mediation.impl;
	using strange.extensions.injector.api;
  using strange.extensions.dispatcher.api;
  using strange.extensions.dispatcher.eventdispatcher.api;
  using strange.extensions.context.api;
	
	/// <summary>
	/// Signature of the title light animations: the argument is the step time in milliseconds, and
	/// the return value is the total time the animation takes, so a caller can schedule the next
	/// animation after it.
	/// </summary>
	public delegate int MiniSlotsIntIntDelegate(int i);
	
	/// <summary>
	/// A Strange View whose injected services are used from Init onward; all timing comes from
	/// MyTimer callbacks, so most handlers wrap their work in try blocks to survive the object
	/// being destroyed mid-animation.
	/// </summary>
	public class MiniSlots : View {
		/// <summary>
		/// Integer animator parameter on both bonus icon animators; it is set to the 1-based column
		/// holding the bonus symbol, or 0 when no column matched.
		/// </summary>
		public const string BONUS_ICON_TRIGGER = "BonusIconTrigger";

		/// <summary>
		/// Bool parameter on the lever animator; Spin and FreeSpin set it true and reset it to
		/// false 100 ms later.
		/// </summary>
		private const string LEVER_TRIGGER = "LeverTrigger";

		// Auto Spin
		private const string AUTO_SPIN_NORMAL = "button-autospin-normal";
		private const string AUTO_SPIN_NORMAL_HOVER = "button-autospin-hover";
		private const string AUTO_SPIN_NORMAL_PRESSED = "button-autospin-pressed";
		private const string AUTO_SPIN_ACTIVE = "button-autospin-active";
		private const string AUTO_SPIN_ACTIVE_HOVER = "button-autospin-active-hover";
		private const string AUTO_SPIN_ACTIVE_PRESSED = "button-autospin-active-hover";

		// Music
		private const string MUSIC_ON = "button-music-on";
		private const string MUSIC_OFF = "button-music-off";

		// Sound
		private const string SOUND_ON = "button-sound-on";
		private const string SOUND_OFF = "button-sound-off";

		// Roulette Prizes
		public static float[] bonusPrizesTable = new float[16] { 
			10, // 0
			250, // 1
			50, // 2
			1, // 3
			20, // 4
			0, // 5
			100, // 6
			5, // 7
			10, // 8
			250, // 9
			50, // 10
			1, // 11
			20, // 12
			1000, // 13
			100, // 14
			5 // 15
		};

		// Prizes
		public GameObject prizeTable;

		public GameObject closeButton;
		public GameObject closePrizeTableButton;
		public GameObject spinButton;
		public GameObject betButton;
		public GameObject infoButton;
		public GameObject autoSpinButton;
		public GameObject collectiblesButton;
		public UILabel betLabel;
		public UILabel chipsLabel;
		public UISprite bonusBar;
    public UILabel bonusPercentage;
    public UILabel bonusMultiplier;
		public UISprite redBonusBar;
		public UILabel redBonusPercentage;
    public UILabel redBonusMultiplier;
		public Animator leverAnimator;
		public GameObject leverBallButton;
		
		/// <summary>
		/// Spin sets columnsMoving to 3 and each column reports back through ColumnFinished, so the
		/// spin music stops only after three column stops.
		/// </summary>
		public ColumnMiniSlots[] columns;

		public GameObject showPrize;
		public UISprite ChipsPrize;
		public UILabel showPrizeText;
		public StarWinMiniSlots[] starsWin;
		public GameObject chipsParticlesContainer;
		public GameObject showNewSpinPrize;
		public GameObject lightS;
		public GameObject lightL;
		public GameObject lightO;
		public GameObject lightT;
		public GameObject lightS2;
		public GameObject bonusPrize;
		public GameObject bonusPrizeRoulette;
		public GameObject bonusPrizeSpinButton;
		/// <summary>
		/// Indexed 0 to 15 by DrawBonusPrizes, one label per roulette slot, in the same order as
		/// bonusPrizesTable.
		/// </summary>
		public UILabel[] labelRoulette;
		public UILabel jackpotLabel;
		public GameObject bonusIcon;
		public GameObject redBonusIcon;
		public Animator bonusIconAnimator;
		public Animator redBonusIconAnimator;
		public GameObject hiddenClosePrizeTableButtonInfo;

		// Sound / Music Buttons
		// - Music
		public GameObject musicButton;
		// - Sound
		public GameObject soundButton;

		// Bonus Card Panel
		public MiniSlotsBonusCardContainerView bonusCardContainer;
		public Camera particleCamera;

		// Free spins bubble
		public UIWidget freeSpinsBubble;
		public UILabel freeSpinsBubbleLabel;

		/// <summary>
		/// Filled by the Strange injector; Init and every handler read these services, so none of
		/// them can run before injection.
		/// </summary>
		[Inject]
		public MiniSlotsLogic miniSlotsLogic { get; set;}
		[Inject]
		public IMiniSlotsManager miniSlotsManager { get; set;}
		[Inject]
		public MiniSlotDataSimulator miniSlotDataSimulator { get; set; }
		[Inject (ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}
		[Inject]
		public IFXManager fxManager {get; set;}
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public ISettingsManager settingsManager { get; set; }
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		[Inject]
		public ISerializer serializer { get; set; }
		[Inject]
		public IAssetsBundleManager assetsBundleManager {get; set;}
		[Inject]
		public ApplicationConfiguration appConfig {get; set;}
		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }

		/// <summary>
		/// Number of columns still spinning; set to 3 when a spin starts and decremented in
		/// ColumnFinished, and SpinEnabled requires it to be 0.
		/// </summary>
		private int columnsMoving = 0;
		/// <summary>
		/// True while a prize, bonus or free spin display is pending; it blocks SpinEnabled until
		/// ShowPrize finishes, the bonus flow ends, or a losing result clears it.
		/// </summary>
		private bool showingPrize = false;
		/// <summary>
		/// Set when a free-spin result waits for its replay; FreeSpin clears it before requesting
		/// the replayed outcome.
		/// </summary>
		private bool onFreeSpin = false;
		/// <summary>
		/// True while the bonus roulette or bonus card panel is active; cleared when the roulette
		/// ends or fails, and in OnHiddenBonusCardPanel.
		/// </summary>
		private bool onBonus = false;
		private int musicCounter = 0;
		/// <summary>
		/// Id of the delayed GetBonusValue request; AnimateBonusPrize clears it before scheduling a
		/// new one.
		/// </summary>
		private int bonusTimer = -1;
		private GameObject coinTopBar = null;
		/// <summary>
		/// Timer that shows the coin top bar 2500 ms after Close; Open and CancelAllTimers clear it
		/// so a quick reopen does not bring the bar back.
		/// </summary>
		private int idActivateCoinTopBar = -1;
		/// <summary>
		/// Timer that destroys the panel after the fade-out; Init and Open clear it so reopening
		/// during the fade keeps the object alive.
		/// </summary>
		private int closeTimer = -1;
		/// <summary>
		/// Shared generator for the no-prize symbol helpers, seeded from the clock ticks at
		/// construction.
		/// </summary>
		private System.Random random = new System.Random((int)System.DateTime.Now.Ticks);
		private int seed = 0;
		/// <summary>
		/// Set false when a drag triggers a spin and true again 1000 ms later; InitDragLeverBall
		/// only installs its handlers while it is true.
		/// </summary>
		private bool dragLeverEnabled = true;
		/// <summary>
		/// Upward drag distance accumulated on the lever ball; a spin fires once it passes 100 and
		/// it resets on drag end.
		/// </summary>
		private float deltaYLeverlBall = 0;
		/// <summary>
		/// Bet of the latest paid spin; ShowPrize compares prizes against it to choose the epic win
		/// look.
		/// </summary>
		private int lastBet = 0;
		/// <summary>
		/// Bonus multiplier truncated to int when the roulette panel opens; used only when
		/// ShowPrize is called with prizeByBonus set.
		/// </summary>
		private int lastBonusMultiplier = 0;
		private bool isCollectiblesOpen = false;
		/// <summary>
		/// Counts asset bundle callbacks so each callback knows which bundle to load next.
		/// </summary>
		private int assetsLoaded = 0;

		/// <summary>
		/// Must run once after injection and before Open; it hides the overlays, binds every
		/// button, seeds the columns, fills the labels and then syncs status with the server.
		/// </summary>
		public void Init () {
			MySprite.Deactivate (prizeTable);
			MySprite.Deactivate (freeSpinsBubble);
			int assetsVersion = appConfig.AppCacheVersion;
			// The first bundle load waits 1200 ms; its callback then chains the collectibles and
			// bonus card bundles one at a time.
			MyTimer.setTimeout (() => {
				assetsBundleManager.LoadAssetBundle("avatarometerminuatures", assetsVersion, OnAssetBundleLoaded);
			}, 1200);
			UIEventListener.Get (closeButton).onClick = Close;
			UIEventListener.Get (closePrizeTableButton).onClick = HidePrizeTable;
			UIEventListener.Get (hiddenClosePrizeTableButtonInfo).onClick = HidePrizeTable;
			UIEventListener.Get (infoButton).onClick = ShowPrizeTable;
			UIEventListener.Get (spinButton).onClick = Spin;
			UIEventListener.Get (leverBallButton).onClick = Spin;
			UIEventListener.Get (betButton).onClick = ChangeBet;
			UIEventListener.Get (autoSpinButton).onClick = AutoSpin;
			UIEventListener.Get (bonusPrizeSpinButton).onClick = BonusPrizeSpin;
			UIEventListener.Get (collectiblesButton).onClick = ShowCollectibles;

			InitDragLeverBall ();

			// Columns start on a losing NONE layout, so the first view never shows a winning
			// combination.
			List<int> line = InitRandomLine ();
			for (int i=0; i<columns.Length; i++) {
				columns[i].InitFromParent (i, line, this);
			}

			TitleLights ();
			// The chips label is filled from the session before InitBet, and DecreaseChips and
			// IncreaseChips later parse this label text.
			InitChips (session.Player.Coin.Amount);
			InitBonus ();
			InitJackpot ();
			InitSoundMusic ();
			// The panel starts transparent and activated; the visible fade-in comes from the
			// TweenAlpha in Open.
			GetComponent<UIPanel>().alpha = 0f;
			MyTimer.clearTimeout (closeTimer);
			MySprite.Activate (gameObject);
			MyTimer.Defer (() => {
				try {
				}
				catch {
					TweenAlpha.Begin (gameObject, 0.1f, 1f, 0f);
				}
			});
			// InitBet reads the player's chips, so the starting bet reflects the balance at open
			// time.
			InitBet ();

			// The server status can overwrite the jackpot, bonus bars and free spins, and it can
			// force the bet shown just above.
			this.SyncronizeMiniSlotsStatus ();
		}

		/// <summary>
		/// Fetches the user and shared slot status; a failed request closes the panel, a successful
		/// one is applied by SyncMiniSlotsStatus.
		/// </summary>
		public void SyncronizeMiniSlotsStatus () {
			this.miniSlotsManager.SyncMiniSlotsStatus ()
				.Fail (ClosePanel)
				.Done (SyncMiniSlotsStatus);
		}

		/// <summary>
		/// The first callback loads "collectibles" and the second loads "minislots-card-bonus"; the
		/// third only bumps the counter, so exactly three bundles load in order. The counter rises
		/// before the try, so a failing load call still advances the chain position.
		/// </summary>
		private void OnAssetBundleLoaded (IAssetsBundleWrapper wrapper) {
			this.assetsLoaded++;
			try {
				int assetsVersion = appConfig.AppCacheVersion;
				if (this.assetsLoaded == 1) {
					this.assetsBundleManager.LoadAssetBundle ("collectibles", assetsVersion, this.OnAssetBundleLoaded);
				}
				if (this.assetsLoaded == 2) {
					this.assetsBundleManager.LoadAssetBundle("minislots-card-bonus", assetsVersion, this.OnAssetBundleLoaded);
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Makes the panel visible again and fades it in; the optional top bar object is kept so
		/// Close can reactivate it later.
		/// </summary>
		public void Open (GameObject _coinTopBar = null) {
      		try {
				// Cancels a pending top bar activation from an earlier Close so the bar stays
				// hidden while the panel is open.
				MyTimer.clearTimeout (idActivateCoinTopBar);
				coinTopBar = _coinTopBar;
				MySprite.Activate (gameObject);
				MyTimer.Defer (() => {
					try {
						// The scale is reset once deferred and once after 50 ms, each time
						// ignoring errors from a destroyed object.
						MySprite.setScaleXY (gameObject, 1f, 1f, -1f);
					}
					catch {
					}
				});
				MyTimer.setTimeout (() => {
					try {
						MySprite.setScaleXY (gameObject, 1f, 1f, -1f);
					}
					catch {
					}
				}, 50);
				MyTimer.clearTimeout (closeTimer);
				MySprite.Activate (gameObject);
				// The fade to alpha 1 starts 50 ms later, after the scale resets above have had
				// their chance to run.
				MyTimer.setTimeout (() => {
					try {
						TweenAlpha.Begin (gameObject, 0.2f, 1f, 0f);
					}
					catch {
					}
				}, 50);
			} catch {
			}
		}

		/// <summary>
		/// Clears only the pending coin top bar activation; the close, roulette and animation
		/// timers keep running.
		/// </summary>
		public void CancelAllTimers () {
			try {
				MyTimer.clearTimeout (idActivateCoinTopBar);
			} catch {}
		}

		/// <summary>
		/// The logic picks the starting bet from the current chip count, and the label then shows
		/// whatever bet it chose.
		/// </summary>
		private void InitBet () {
			int chips = session.Player.Coin.Amount;
			miniSlotsLogic.InitBet (chips);
			betLabel.text = miniSlotsLogic.GetBet ().ToString ();
		}

		/// <summary>
		/// Dragging the lever ball upward spins the reels; for example drags of 40, 40 and 30 units
		/// add up to 110, which passes 100 and calls Spin.
		/// </summary>
		private void InitDragLeverBall () {
			if (!dragLeverEnabled) {
				return;
			}
			// delta.y is negated, so upward movement adds to the total and downward movement
			// subtracts from it.
			UIEventListener.Get (leverBallButton).onDrag = (go, delta) => {
				deltaYLeverlBall += -delta.y;
				if (deltaYLeverlBall > 100) {
					dragLeverEnabled = false;
					deltaYLeverlBall = 0;
					MyTimer.setTimeout (() => {
						dragLeverEnabled = true;
					}, 1000);
					Spin ();
				}
			};
			// Releasing the drag discards any partial distance, so a spin needs one continuous
			// pull past 100.
			UIEventListener.Get (leverBallButton).onDragEnd = (go) => {
				deltaYLeverlBall = 0;
			};
		}

		/// <summary>
		/// Applies a server status to the logic and then redraws the bars, the jackpot, the bet and
		/// the free spins bubble from it.
		/// </summary>
		private void SyncMiniSlotsStatus (MiniSlotsUserAndSharedStatus status) {
			try {
				List<FreeSpins> freeSpins = new List<FreeSpins> ();
				try {
					// A bad free spins payload is logged and replaced by an empty list, so the
					// other status values still apply.
					freeSpins = serializer.Deserialize<List<FreeSpins>> (status.SerializedFreeSpins);
				} catch (Exception ex) {
					Log.Trace (ex.Message);
				}
				this.miniSlotsLogic.SetJackpot (status.Jackpot);
				this.miniSlotsLogic.SetBonus (status.Bonus);
				this.miniSlotsLogic.SetMulTiplier (status.Multiplier);
				this.miniSlotsLogic.SetRedBonus (status.RedBonus);
				this.miniSlotsLogic.SetRedMulTiplier (status.RedMultiplier);
				this.miniSlotsLogic.SetFreeSpins (freeSpins);
				this.InitBonus ();
				this.InitJackpot ();
				// Runs after SetFreeSpins so the bet can be switched to the bet that owns the free
				// spins before the bubble is drawn.
				this.ForceBetWhenFreeSpin ();
				this.RenderFreeSpinBubble ();
			} catch {
			}
		}

		public void ClosePanel () {
			this.Close ();
		}
		
		/// <summary>
		/// Also serves as the close button handler. It syncs the session, turns auto spin off and
		/// stops the spin music, fades out over 0.2 s, and destroys the object after 210 ms, just
		/// after the fade ends.
		/// </summary>
		public void Close (GameObject go = null) {
			try {
				session.SyncServerSessionPlayer ();
				// The coin top bar comes back 2500 ms after closing unless Open or CancelAllTimers
				// clears this timer first.
				this.idActivateCoinTopBar = MyTimer.setTimeout (() => {
					MySprite.Activate (coinTopBar);
				}, 2500);
				miniSlotsLogic.DisableSpinToogle ();
				fxManager.Stop ("MiniSlots_Spin");
				TweenAlpha.Begin (gameObject, 0.2f, 0f, 0f);
				// The id is kept so Init or Open can cancel the destroy if the panel is reopened
				// within 210 ms.
				closeTimer = MyTimer.setTimeout (() => {
					try {
						MySprite.Deactivate (gameObject);
						Destroy (gameObject);
						System.GC.Collect ();
						Resources.UnloadUnusedAssets ();
					} catch {}
				}, 210);
			} catch {}
		}
		
		public void HidePrizeTable (GameObject go) {
			MySprite.Deactivate (prizeTable);
		}
		
		public void ShowPrizeTable (GameObject go) {
			MySprite.Activate (prizeTable);
		}

		/// <summary>
		/// Starts a paid or free spin when SpinEnabled allows it; the outcome arrives
		/// asynchronously and is drawn by ShowResult.
		/// </summary>
		public void Spin (GameObject go = null) {
			try {
				ISessionPlayer player = session.Player;
				// Gates every spin source, including the button, the lever click, the lever drag
				// and auto spin, against moving reels, pending prizes, bonuses and the
				// collectibles book.
				if (SpinEnabled ()) {
					int bet = miniSlotsLogic.GetBet ();
					// Free spins are tracked per bet amount, so only an entry whose bet equals the
					// current bet counts for this spin.
					FreeSpins freeSpins = this.FindBetFreeSpin(bet);
					bool hasFreeSpins = freeSpins != null && freeSpins.freeSpins > 0;
					// With a bet of 500, 300 chips and no free spins for that bet, the player is
					// offered the chip shop instead of a spin.
					if (bet > session.Player.Coin.Amount && !hasFreeSpins) {
						notificationPanelLauncher.Confirm (Trans.MiniSlots.not_enough_money, ShowChipsPanel);
						return;
					}
					// Only the button collider is disabled; the lever ball still calls Spin, but
					// the flags checked by SpinEnabled hold it back.
					DisableSpinButton ();
					if (IsSoundEnabled ()) {
						fxManager.Play ("MiniSlots_Lever", 0.35f, true, false, 0f);
					}
					if (IsMusicEnabled ()) {
						Music ();
					}
					// Set before the columns start so that each ColumnFinished call counts down
					// from 3.
					columnsMoving = 3;
					leverAnimator.SetBool (LEVER_TRIGGER, true);
					MyTimer.setTimeout (() => {
						try {
							leverAnimator.SetBool (LEVER_TRIGGER, false);
						}
						catch {}
					}, 100);
					foreach (ColumnMiniSlots column in columns) {
						column.Spin ();
					}
					// lastBet is recorded for free spins too, so the epic win threshold follows
					// the current bet.
					lastBet = bet;
					// Chips are taken only when no free spin covers this bet, and the failure
					// handler below uses the same test to refund.
					if (freeSpins == null || freeSpins.freeSpins == 0) {
						DecreaseChips (bet);
					}
					// A failed request is logged, the charged chips are given back and the reels
					// stop on a losing line so spinning unlocks.
					this.miniSlotsManager.GetSpinValue (bet)
						.Fail (error => {
							Log.Trace (error);
							try {
								if (freeSpins == null || freeSpins.freeSpins == 0) {
									IncreaseChips (bet);
								}
								StopReelsOnALosingLine ();
							} catch {}
						})
						.Done (ShowResult);
					// Animates the jackpot label from its shown value toward the jackpot the logic
					// holds at this moment.
					ShowJackpot ();
				}
			} catch {}
		}

		/// <summary>
		/// After a failed spin request the reels stop on a losing line and spinning unlocks.
		/// </summary>
		private void StopReelsOnALosingLine () {
			// The NONE layout from ResultLine is the same one used for losing results.
			List<int> stopLine = ResultLine ("NONE");
			foreach (ColumnMiniSlots column in columns) {
				column.StopSpin ("NONE", stopLine);
			}
			EnableSpinButton ();
		}

		/// <summary>
		/// Starts the MiniSlots_Spin sound; ColumnFinished stops it when the last column stops, and
		/// Close stops it as well.
		/// </summary>
		private void Music () {
			fxManager.Play ("MiniSlots_Spin", 0.18f, true, true, 0f);
		}

		/// <summary>
		/// Opens the chip shop and closes this panel so the shop is not shown over the slot
		/// machine.
		/// </summary>
		private void ShowChipsPanel () {
			DefaultPanelLoaderModel shopModel = new DefaultPanelLoaderModel ("Shop/Chip Shop Panel");
			panelLoader.Go (shopModel, false);
			Close ();
		}

		/// <summary>
		/// Formats the jackpot with NumberToPoints; ShowJackpot parses this text by removing dots,
		/// so the label must keep that format.
		/// </summary>
		private void InitJackpot () {
			int jackpot = miniSlotsLogic.GetJackpot ();
			jackpotLabel.text = jackpot.NumberToPoints ();
		}

		/// <summary>
		/// Counts the label from its shown value up to the new jackpot in 20 steps every 50 ms. For
		/// example, 1.000 to 1.400 gives a change of 400 and steps of 20, so it takes about one
		/// second. A lower new jackpot fails the first comparison, so the label jumps straight to
		/// the new value.
		/// </summary>
		private void ShowJackpot () {
			try {
				// Dots are removed before parsing; if the label cannot be parsed the outer catch
				// leaves it unchanged.
				int initChips = int.Parse (jackpotLabel.text.Replace (".", string.Empty));
				int newChips = miniSlotsLogic.GetJackpot ();
				int change = newChips - initChips;
				// The ceiling keeps the step at least 1 for any rise, and Math.Min below stops it
				// from overshooting.
				int incr = (int)Math.Ceiling (change/20f);
				int chips = initChips;
				int idTimer = -1;
				idTimer = MyTimer.setInterval (() => {
					try {
						if (chips < newChips) {
							chips += incr;
							chips = Math.Min (chips, newChips);
							jackpotLabel.text = chips.NumberToPoints ();
						}
						else {
							chips = newChips;
							jackpotLabel.text = chips.NumberToPoints ();
							MyTimer.clearInterval (idTimer);
						}
					} catch {
					}
				}, 50);
			} catch {
			}
		}

		/// <summary>
		/// Spins again only while auto spin is still on and nothing blocks a spin; it is scheduled
		/// after each finished result.
		/// </summary>
		private void CheckAutoSpin () {
			try {
				if (miniSlotsLogic.GetAutoSpin() && SpinEnabled()) {
	        Spin ();
				}
			} catch {
			}
		}
		
		/// <summary>
		/// Plays the bonus icon animation for the first of the three leading line entries holding
		/// symbol 7. The delay is 300 + 150 × column, so column 2 fires after 600 ms. When no entry
		/// matches, the trigger is 0 after 300 ms.
		/// </summary>
		private void AnimateBonusIcon (List<int> line) {
			try {
				int columnIndex = 0;
				if (line[0] == 7) {
					columnIndex = 1;
				}
				else if (line[1] == 7) {
					columnIndex = 2;
				}
				else if (line[2] == 7) {
					columnIndex = 3;
				}
				if (IsSoundEnabled ()) {
					fxManager.Play ("Level Up", 0.4f, false, false, 0f);
				}
				// columnIndex is captured by the closure, so the delayed call uses the value found
				// here.
				MyTimer.setTimeout (() => {
					try {
						bonusIconAnimator.SetInteger (BONUS_ICON_TRIGGER, columnIndex);
					}
					catch {
					}
				}, 300 + 150*columnIndex);
			} catch {
			}
		}
		
		/// <summary>
		/// Same as AnimateBonusIcon but for symbol 9, which ResultLine places only for RED_BONUS,
		/// and it drives the red icon animator.
		/// </summary>
		private void AnimateRedBonusIcon (List<int> line) {
			try {
				int columnIndex = 0;
				if (line[0] == 9) {
					columnIndex = 1;
				}
				else if (line[1] == 9) {
					columnIndex = 2;
				}
				else if (line[2] == 9) {
					columnIndex = 3;
				}
				if (IsSoundEnabled ()) {
					fxManager.Play ("Level Up", 0.4f, false, false, 0f);
				}
				MyTimer.setTimeout (() => {
					try {
						redBonusIconAnimator.SetInteger (BONUS_ICON_TRIGGER, columnIndex);
					}
					catch {
					}
				}, 300 + 150*columnIndex);
			} catch {
			}
		}
		
		/// <summary>
		/// Replays a spin won as a free-spin prize: no chips are charged and the request carries
		/// the stored bet, the free spin kind and the jackpot. FREE_SPIN_NONE maps to NONE,
		/// FREE_SPIN_SIMPLE maps to SIMPLE, and any other type is sent as DOUBLE.
		/// </summary>
		private void FreeSpin (string type, int bet, float jackpot) {
			try {
				DisableSpinButton ();
				if (IsSoundEnabled ()) {
					fxManager.Play ("MiniSlots_Lever", 0.35f, true, false, 0f);
				}
				if (IsMusicEnabled ()) {
					Music ();
				}
				columnsMoving = 3;
				leverAnimator.SetBool (LEVER_TRIGGER, true);
				MyTimer.setTimeout (() => {
					leverAnimator.SetBool (LEVER_TRIGGER, false);
				}, 100);
				foreach (ColumnMiniSlots column in columns) {
					column.Spin ();
				}
				string miniSlotsType;
				if (type == "FREE_SPIN_NONE") {
					miniSlotsType = "NONE";
				}
				else if (type == "FREE_SPIN_SIMPLE") {
					miniSlotsType = "SIMPLE";
				}
				else {
					miniSlotsType = "DOUBLE";
				}
				// onFreeSpin is cleared here, but spinning stays blocked by columnsMoving and
				// showingPrize until this replay's result is shown.
				this.onFreeSpin = false;
				// A failed request stops the reels on a losing line; no chips are refunded because
				// none were taken.
				this.miniSlotsManager.GetFreeSpinValue (bet, miniSlotsType, jackpot)
						.Fail (error => {
							Log.Trace (error);
							try {
								StopReelsOnALosingLine ();
							} catch {}
						})
						.Done (ShowResult);
			} catch {}
		}

		/// <summary>
		/// Builds a NONE line to seed the columns at startup.
		/// </summary>
		private List<int> InitRandomLine () {
			var type = "NONE";
			List<int> result = ResultLine (type);
			return result;
		}

		/// <summary>
		/// Moves values[index] to the end of list, appends it to the trace text and counts it. An
		/// out-of-range index is swallowed by the catch, so nothing moves and the count stays
		/// unchanged.
		/// </summary>
		private void LocalEditLine (int index, ref List<int> list, ref List<int> values, ref string t, ref int assignedValues) {
			try {
				int value = values[index];
				list.Add (value);
				values.RemoveAt (index);
				t += value.ToString () + ", ";
				assignedValues += 1;
			}
			catch {
			}
		}

		/// <summary>
		/// Returns the shared field generator; ResultLine also makes its own local generator for
		/// the non-NONE layouts.
		/// </summary>
		private System.Random R () {
			return this.random;
		}
		/// <summary>
		/// Next(3, 8) yields 3 to 7, and 7 becomes 8, so the first entry is one of 3, 4, 5, 6 or 8
		/// and never 1, 2 or 7.
		/// </summary>
		private int FirstColumnNoPrize () {
			int value = this.R().Next (3, 8);
			if (value == 7) {
				value = 8;
			}
			return value;
		}
		/// <summary>
		/// Yields 1 to 6 or 8. When v1 is given and equal, the value is stepped until it differs.
		/// </summary>
		private int SecondColumnNoPrize (int v1 = -1) {
			int value = this.R().Next (1, 8);
			if (value == 7) {
				value = 8;
			}
			if (v1 != -1) {
				while (value == v1) {
					// (value + 1) % 6 + 1 always lands in 1 to 6 and differs from the old value;
					// for example, 5 becomes 1 and 8 becomes 4.
					value = (value + 1) % 6 + 1;
				}
			}
			return value;
		}
		/// <summary>
		/// Yields 1 to 6 or 8 and changes the value only when it would complete three of a kind
		/// with equal v1 and v2.
		/// </summary>
		private int ThirdColumnNoPrize (int v1, int v2) {
			int value = this.R().Next (1, 8);
			if (value == 7) {
				value = 8;
			}
			// For example, v1 = v2 = 3 and a draw of 3 steps to 5, so the line is 3, 3, 5.
			while (v1 == v2 && v1 == value) {
				value = (value + 1) % 6 + 1;
			}
			return value;
		}
		private int AnyValue () {
			int value = this.R().Next (1, 9);
			return value;
		}
		/// <summary>
		/// Fills six slots: five values picked without repeats from 1 to 8 that avoid v1 to v3,
		/// then one free draw from 1 to 8 placed at a random slot.
		/// </summary>
		private int[] RemainingValues (int v1, int v2, int v3) {
			int[] values = new int[6];
			List<int> l = new List<int>(){ 1, 2, 3, 4, 5, 6, 7, 8 };
			// At most three values are excluded from eight, so each of the five picks can always
			// step forward to an allowed value.
			for (int i=0; i<5; i++) {
				int index = this.R().Next (0, l.Count);
				while (l[index] == v1 || l[index] == v2 || l[index] == v3) {
					index = (index + 1) % l.Count;
				}
				values[i] = l[index];
				l.RemoveAt (index);
			}
			// The free draw takes slot windex and the value it displaces moves to slot 5. When
			// windex is 5, slot 5 simply gets the draw.
			int nw = this.R().Next (1, 9);
			int windex = this.R().Next (0, 6);
			values[5] = values[windex];
			values[windex] = nw;
			return values;
		}
		/// <summary>
		/// Joins the values with commas and drops the trailing comma before tracing.
		/// </summary>
		private void TraceList (List<int> list, string pre = "") {
			string t = string.Empty;
			for (int i=0; i<list.Count; i++) {
				t += list[i].ToString () + ",";
			}
			if (t.Length > 1) {
				t = t.Substring (0, t.Length - 1); 
			}
			MyTrace.Trace (pre+t);
		}
		/// <summary>
		/// Builds the nine-symbol line each column stops on for an outcome type. The first three
		/// entries carry the outcome: three equal symbols for SYMBOL_1 to SYMBOL_7 and JACKPOT
		/// (symbol 8), two 1s for DOUBLE, a leading 1 for SIMPLE, a leading 2 for free spins, and a
		/// 7 or 9 in one position for BONUS or RED_BONUS. The rest are filled from the remaining
		/// list.
		/// </summary>
		private List<int> ResultLine (string type) {
			List<int> results = new List<int>();
			// Local generator for the non-NONE layouts; the NONE branch uses the shared field
			// generator through its helpers.
			System.Random r = new System.Random ((int)System.DateTime.Now.Ticks);
			// Default list for types none of the branches below match; such types get their first
			// three entries from indexes 2 to 4 of this list.
			List<int> list = new List<int>(){ 1, 2, 3, 4, 5, 6, 7, 8, r.Next(1,8) };
			int i;
			string t = string.Empty;
			int assignedValues = 0;
			// A NONE line never starts with three equal symbols and its first entry is never 1, 2
			// or 7.
			if (type == "NONE") {
				// Draws 1 to 11, so the pairs in the next three cases each occur with odds of 1 in
				// 11, and the fully mixed case covers 8 in 11.
				int NONE = R().Next (1, 12);
				int v1, v2, v3;
				// Case 1 makes the second and third entries match, case 2 the first two, and case
				// 3 the first and third.
				if (NONE == 1) {
					v1 = FirstColumnNoPrize ();
					v2 = SecondColumnNoPrize (v1);
					v3 = v2;
				}
				else if (NONE == 2) {
					v1 = FirstColumnNoPrize ();
					v2 = v1;
					v3 = ThirdColumnNoPrize (v1, v2);
				}
				else if (NONE == 3) {
					v1 = FirstColumnNoPrize ();
					v2 = SecondColumnNoPrize (v1);
					v3 = v1;
				}
				else {
					// SecondColumnNoPrize gets no v1 here, so the first two may match;
					// ThirdColumnNoPrize then avoids a third equal symbol.
					v1 = FirstColumnNoPrize ();
					v2 = SecondColumnNoPrize ();
					v3 = ThirdColumnNoPrize (v1, v2);
				}
				// The six extra symbols come from RemainingValues, so the NONE line is fully built
				// here and only copied in order below.
				int[] other = RemainingValues (v1, v2, v3);
				list = new List<int>(){ v1, v2, v3, other[0], other[1], other[2], other[3], other[4], other[5] };
			}
			else if (type == "SIMPLE") {
				// Only the leading 1 is fixed. The loop below then takes index 2 or 3 of the rest
				// (4 or 5) and then index 2, so the line starts 1, 4, 5 or 1, 5, 4.
				list = new List<int>(){ 1, 2, 3, 4, 5, 6, 7, 8, r.Next(1,8) };
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			else if (type == "DOUBLE") {
				// DOUBLE starts with 1, 1 and a third symbol from 2 to 6, so the third never
				// matches the pair.
				list = new List<int>(){ 1, 1, r.Next (2,7), 2, 3, 4, 5, 6, 7 };
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			else if (type == "SYMBOL_1" || type == "SYMBOL_2" || type == "SYMBOL_3" || type == "SYMBOL_4" || type == "SYMBOL_5" || type == "SYMBOL_6" || type == "SYMBOL_7" || type == "JACKPOT") {
				// SYMBOL_n maps to symbol n and JACKPOT to 8; the default case cannot be reached
				// because the enclosing check lists exactly these types.
				int v;
				switch (type) {
        case "SYMBOL_1":
					v = 1;
					break;
				case "SYMBOL_2":
					v = 2;
					break;
				case "SYMBOL_3":
					v = 3;
					break;
				case "SYMBOL_4":
					v = 4;
					break;
				case "SYMBOL_5":
					v = 5;
					break;
				case "SYMBOL_6":
					v = 6;
					break;
				case "SYMBOL_7":
					v = 7;
					break;
				case "JACKPOT":
					v = 8;
					break;
				default:
					v = 1;
					break;
				}
				// Each of these lists has nine entries, so after the three fixed ones, the six
				// random picks below drain it exactly.
				list = new List<int>(){ v, v, v, 2, 3, 4, 5, 6, 7 };
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			else if (type == "FREE_SPIN_NONE" || type == "FREE_SPIN_SIMPLE" || type == "FREE_SPIN_DOUBLE" || type == "FREE_SPIN") {
				// Free spin lines start with 2; a second entry of 2 or 7 is redrawn from 3 to 6,
				// and a third entry of 7 is redrawn from 1 to 6.
				list = new List<int>(){ 2, r.Next(1,9), r.Next(1,9), 1, 3, 4, 5, 6, 7 };
				if (list[1] == 2 || list[1] == 7) {
					list[1] = r.Next (3, 7);
				}
				if (list[2] == 7) {
					list[2] = r.Next (1, 7);
				}
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			else if (type == "BONUS") {
				// Puts symbol 7 in one of the first three positions, chosen by Next(1, 4), and
				// redraws any other 7 there so only one bonus symbol appears. A first entry is
				// redrawn within 3 to 6.
				int BONUS = r.Next (1, 4);
				if (BONUS == 1) {
					list = new List<int>(){ 7, r.Next(1,9), r.Next(1,9), 1, 2, 3, 4, 5, 6 };
					if (list[1] == 7) {
						list[1] = r.Next (1, 7);
					}
					if (list[2] == 7) {
						list[2] = r.Next (1, 7);
					}
				}
				else if (BONUS == 2) {
					list = new List<int>(){ r.Next(3,9), 7, r.Next(1,9), 1, 2, 3, 4, 5, 6 };
					if (list[0] == 7) {
						list[0] = r.Next (3, 7);
					}
					if (list[2] == 7) {
						list[2] = r.Next (1, 7);
					}
				}
				else {
					list = new List<int>(){ r.Next(3,9), r.Next(1,9), 7, 1, 2, 3, 4, 5, 6 };
					if (list[0] == 7) {
						list[0] = r.Next (3, 7);
					}
					if (list[1] == 7) {
						list[1] = r.Next (1, 7);
					}
				}

				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			else if (type == "RED_BONUS") {
				// The same placement as BONUS but with symbol 9, which appears in no other layout.
				int RED_BONUS = r.Next (1, 4);
				if (RED_BONUS == 1) {
					list = new List<int>(){ 9, r.Next(1,9), r.Next(1,9), 1, 2, 3, 4, 5, 6 };
					if (list[1] == 7) {
						list[1] = r.Next (1, 7);
					}
					if (list[2] == 7) {
						list[2] = r.Next (1, 7);
					}
				}
				else if (RED_BONUS == 2) {
					list = new List<int>(){ r.Next(3,9), 9, r.Next(1,9), 1, 2, 3, 4, 5, 6 };
					if (list[0] == 7) {
						list[0] = r.Next (3, 7);
					}
					if (list[2] == 7) {
						list[2] = r.Next (1, 7);
					}
				}
				else {
					list = new List<int>(){ r.Next(3,9), r.Next(1,9), 9, 1, 2, 3, 4, 5, 6 };
					if (list[0] == 7) {
						list[0] = r.Next (3, 7);
					}
					if (list[1] == 7) {
						list[1] = r.Next (1, 7);
					}
				}

				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
			}
			// NONE copies its nine prepared values in order; every other type completes the first
			// three entries and then shuffles the rest in.
			if (type == "NONE") {
				for (i=0; i<9; i++) {
					LocalEditLine (0, ref results, ref list, ref t, ref assignedValues);
				}
			}
			else {
				// Fills the leading positions the type left open from indexes 2 to 5 - i of what
				// remains; for example, a type that fixed none takes indexes 2 to 4, then 2 to 3,
				// then 2.
				for (i=assignedValues; i<3; i++) {
					int index = r.Next (2, 5-i); // Starts with 2 to avoid give the same values on all columns
					LocalEditLine (index, ref results, ref list, ref t, ref assignedValues);
				}
				// Two rounds of three random picks move the six remaining symbols into the result
				// in a random order.
				for (i=0; i<3; i++) {
					int index = r.Next (0, list.Count);
					LocalEditLine (index, ref results, ref list, ref t, ref assignedValues);
				}
				for (i=0; i<3; i++) {
					int index = r.Next (0, list.Count);
					LocalEditLine (index, ref results, ref list, ref t, ref assignedValues);
				}
			}
			
			return results;
		}
		
		/// <summary>
		/// Applies a spin or free spin result after a random delay of 700 to 1099 ms. It updates
		/// the logic from the server values, builds the line, picks the follow-up display for the
		/// type, and finally stops every column on that line.
		/// </summary>
		private void ShowResult (MiniSpinResult result) {
			try {
				System.Random r = new System.Random ((int)System.DateTime.Now.Ticks);
				int delay = r.Next (700, 1100);
				MyTimer.setTimeout (() => {
					try {
                        List<FreeSpins> freeSpins= new List<FreeSpins>();
                        try {
                            // A bad free spins payload leaves the list empty, which clears the
                            // free spins held by the logic.
                            freeSpins = this.serializer.Deserialize<List<FreeSpins>>(result.serializedFreeSpins);
                        } catch {}
                        this.miniSlotsLogic.SetJackpot(result.jacktpot);
						this.miniSlotsLogic.SetBonus(result.bonus);
						this.miniSlotsLogic.SetMulTiplier(result.multiplier);
						this.miniSlotsLogic.SetRedMulTiplier(result.redMultiplier);
						this.miniSlotsLogic.SetRedBonus(result.redBonus);
						this.miniSlotsLogic.SetFreeSpins(freeSpins);
						this.ForceBetWhenFreeSpin();
						this.RenderFreeSpinBubble();
						string type = result.type;
						List<int> line = this.ResultLine (type);
						int bet = this.miniSlotsLogic.GetBet ();
						float jackpot = result.jacktpot;
						// The prize is the bet times the table entry for the type; for example, a
						// bet of 200 and an entry of 5 gives 1000.
						int prize = bet * miniSlotDataSimulator.prizesTable [type];
						// A jackpot pays the jackpot value just set from the result instead of a
						// bet multiple.
						if (type == "JACKPOT") {
							prize = this.miniSlotsLogic.GetJackpot ();
						}
						// A full bonus bar opens the roulette, and otherwise a full red bar opens
						// the card panel, each 1000 ms later with spins blocked by onBonus and
						// showingPrize.
						if (this.miniSlotsLogic.GetBonusPercentage() >= 100) {
							this.onBonus = true;
							this.showingPrize = true;
							MyTimer.setTimeout (() => {
								try {
									this.ShowBonusPrizePanel ();
								}
								catch {
								}
							}, 1000);
						}
						else if (this.miniSlotsLogic.GetRedBonusPercentage() >= 100) {
							this.onBonus = true;
							this.showingPrize = true;
							MyTimer.setTimeout (() => {
								try {
									this.ShowBonusCardPanel ();
								}
								catch {
								}
							}, 1000);
						}
						// A bonus symbol animates its bar and icon; below 100 % spinning unlocks
						// after 200 ms and auto spin resumes after 2000 ms.
						if (type == "BONUS") {
							
							this.ShowBonusPrize (bet);
							this.AnimateBonusIcon (line);
							if (this.miniSlotsLogic.GetBonusPercentage() < 100) {
								MyTimer.setTimeout (() => {
									try {
										this.EnableSpinButton ();
									}
									catch {
									}
								}, 200);
								if (this.miniSlotsLogic.GetAutoSpin()) {
									MyTimer.setTimeout (() => {
										try {
											this.CheckAutoSpin ();
										}
										catch {
										}
									}, 2000);
								}
							}
							else {
								this.onBonus = true;
								this.showingPrize = true;
								MyTimer.setTimeout (() => {
									try {
										this.ShowBonusPrizePanel ();
									}
									catch {
									}
								}, 1000);
							}
						}
						else if (type == "RED_BONUS") {
							this.ShowRedBonusPrize ();
							this.AnimateRedBonusIcon (line);
							if (this.miniSlotsLogic.GetRedBonusPercentage() < 100) {
								MyTimer.setTimeout (() => {
									try {
										this.EnableSpinButton ();
									}
									catch {
									}
								}, 200);
								if (this.miniSlotsLogic.GetAutoSpin()) {
									MyTimer.setTimeout (() => {
										try {
											this.CheckAutoSpin ();
										}
										catch {
										}
									}, 2000);
								}
							}
							else {
								this.onBonus = true;
								this.showingPrize = true;
								MyTimer.setTimeout (() => {
									try {
										this.ShowBonusCardPanel ();
									}
									catch {
									}
								}, 1000);
							}
						}
						else if (type == "FREE_SPIN_NONE" || type == "FREE_SPIN_SIMPLE" || type == "FREE_SPIN_DOUBLE") {
							// Blocks spinning and shows the free spin banner after 1200 ms; that
							// banner then starts FreeSpin with this type, bet and jackpot.
							this.onFreeSpin = true;
							this.showingPrize = true;
							MyTimer.setTimeout (() => {
								try {
									this.ShowNewSpinPrize (type, bet, jackpot);
								}
								catch {
								}
							}, 1200);
						}
						else if (prize > 0) {
							// Blocks spinning until ShowPrize has animated the win and credited
							// the chips, 500 ms from now.
							this.showingPrize = true;
							MyTimer.setTimeout (() => {
								try {
									this.ShowPrize (prize);
								}
								catch {
								}
							}, 500);
						}
						else {
							// A losing or zero-prize result unlocks spinning after 200 ms. A plain
							// FREE_SPIN type lands here only when its table prize is 0, and then
							// it shows the updated bubble and the banner.
							this.showingPrize = false;
							if (type == "FREE_SPIN") {
								this.RenderFreeSpinBubble();
								this.RenderFreeSpinModal();
							}
							MyTimer.setTimeout (() => {
								try {
									this.EnableSpinButton ();
								}
								catch {
								}
							}, 200);
							if (this.miniSlotsLogic.GetAutoSpin()) {
								MyTimer.setTimeout (() => {
									try {
										this.CheckAutoSpin ();
									}
									catch {
									}
								}, 1000);
							}
						}
						// The columns are told to stop after all the follow-up timers are
						// scheduled, so those timers count from about the same moment.
						foreach (ColumnMiniSlots column in this.columns) {
							column.StopSpin (type, line);
						}
					} catch (Exception ex) {
						Log.Trace (ex.Message);
					}
				}, delay);
			}
			catch {
				Close ();
			}
		}
		
		/// <summary>
		/// Called once by each column when it stops; it plays the stop sound and ends the spin
		/// music at the last stop. It does not unlock spinning, which is left to ShowResult's
		/// timers.
		/// </summary>
		public void ColumnFinished () {
			try {
				if (IsSoundEnabled ()) {
					fxManager.Play ("MiniSlots_ColumnStop", 0.3f, false, false, 0f);
				}
				columnsMoving--;
				if (columnsMoving == 0) {
					fxManager.Stop ("MiniSlots_Spin");
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Returns the free spins entry whose bet amount equals the given bet, or null when there
		/// is none.
		/// </summary>
		private FreeSpins FindBetFreeSpin(int bet) {
			return this.miniSlotsLogic.GetFreeSpins().Find (freeSpin => freeSpin.betCoins.amount == bet);
		}

		/// <summary>
		/// Shows the remaining free spins for the current bet, or hides the bubble when there are
		/// none or zero remain.
		/// </summary>
		private void RenderFreeSpinBubble() {
			int bet = this.miniSlotsLogic.GetBet();
			FreeSpins freeSpin = this.FindBetFreeSpin(bet);
			if (freeSpin == null || freeSpin.freeSpins == 0) {
				MySprite.Deactivate (this.freeSpinsBubble);
				return;
			}
			string format = Trans.MiniSlots.free_spins;
			string transText;
			Dictionary<string, string> values = new Dictionary<string, string> ();
			values.Add ("spins", freeSpin.freeSpins.ToString());
			transText = Trans.Vars (format, values);
			// Exactly one spin uses the singular text; otherwise, for example with 3 spins, the
			// plural text is filled with "3".
			if (freeSpin.freeSpins == 1) {
				transText = Trans.MiniSlots.free_spin;
			}
			this.freeSpinsBubbleLabel.text = transText;
			MySprite.Activate (this.freeSpinsBubble);
		}

		/// <summary>
		/// Pops the same banner as ShowNewSpinPrize: it scales up, shrinks after 1100 ms and hides
		/// 100 ms later, but starts no spin.
		/// </summary>
		private void RenderFreeSpinModal() {
			MySprite.Activate (showNewSpinPrize);
			MySprite.setY (showNewSpinPrize, -35f, -1f);
			MySprite.setScaleXY (showNewSpinPrize, 0.01f, 0.01f, -1);
			MySprite.setScaleXY (showNewSpinPrize, 1, 1, 0.2f);
			MyTimer.setTimeout (() => {
				try {
					MySprite.setScaleXY (showNewSpinPrize, 0.01f, 0.01f, 0.1f);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (showNewSpinPrize);
						}
						catch {
						}
					}, 100);
				}
				catch {
				}
			}, 1100);
		}

		/// <summary>
		/// Shows the free spin banner for about 1200 ms; once it hides, the won free spin starts
		/// through FreeSpin with the captured type, bet and jackpot.
		/// </summary>
		private void ShowNewSpinPrize (string type, int bet, float jackpot) {
			MySprite.Activate (showNewSpinPrize);
			MySprite.setY (showNewSpinPrize, -35f, -1f);
			MySprite.setScaleXY (showNewSpinPrize, 0.01f, 0.01f, -1);
			MySprite.setScaleXY (showNewSpinPrize, 1, 1, 0.2f);
			MyTimer.setTimeout (delegate () {
				try {
					MySprite.setScaleXY (showNewSpinPrize, 0.01f, 0.01f, 0.1f);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (showNewSpinPrize);
							this.FreeSpin (type, bet, jackpot);
						}
						catch {
						}
					}, 100);
				}
				catch {
				}
			}, 1100);
		}
		
		/// <summary>
		/// Only the spin button collider is toggled; the lever and auto spin still reach Spin,
		/// where SpinEnabled is the real gate.
		/// </summary>
		private void DisableSpinButton () {
			spinButton.GetComponent<BoxCollider2D>().enabled = false;
		}
		
		public void EnableSpinButton () {
			spinButton.GetComponent<BoxCollider2D>().enabled = true;
		}
		
		private void DisableSpinRouletteButton () {
			bonusPrizeSpinButton.GetComponent<BoxCollider2D>().enabled = false;
		}
		
		private void EnableSpinRouletteButton () {
			bonusPrizeSpinButton.GetComponent<BoxCollider2D>().enabled = true;
		}
		
		/// <summary>
		/// Redraws both bonus bars and multipliers from the logic. Bars are scaled to 256 px; for
		/// example, 45 % gives 45 × 256 / 100 = 115 with integer division.
		/// </summary>
		private void InitBonus () {
			int actualWidth = miniSlotsLogic.GetBonusPercentage()*256/100;
			int redActualWidth = miniSlotsLogic.GetRedBonusPercentage()*256/100;
			bonusBar.width = actualWidth;
			bonusPercentage.text = miniSlotsLogic.GetBonusPercentage().ToString () + " %";
			redBonusBar.width = redActualWidth;
			redBonusPercentage.text = miniSlotsLogic.GetRedBonusPercentage().ToString () + " %";
			float multiplier = miniSlotsLogic.GetBonusMultiplifier ();
			// Multipliers of 9.99 or more are rounded to whole numbers, and smaller ones to one
			// decimal; for example, 3.46 shows as 3.5 and 12.4 as 12.
			if (multiplier >= 9.99f) {
				multiplier = Mathf.Round (multiplier);
			}
			else {
				multiplier = Mathf.Round (10*multiplier)/10;
			}
			bonusMultiplier.text = "x" + multiplier.ToString();
			multiplier = miniSlotsLogic.GetRedBonusMultiplifier ();
			if (multiplier >= 9.99f) {
				multiplier = Mathf.Round (multiplier);
			}
			else {
				multiplier = Mathf.Round (10*multiplier)/10;
			}
			redBonusMultiplier.text = multiplier.ToString();
		}
		
		/// <summary>
		/// Passed to ShowPrize as the roulette callback, so the bar empties only after the roulette
		/// prize has been shown; width 2 is the drawn empty state.
		/// </summary>
		private void ResetBonusPrize () {
			miniSlotsLogic.ResetBonus ();
			bonusBar.width = 2;
			bonusPercentage.text = "0 %";
			bonusMultiplier.text = "x0";
		}
		
		/// <summary>
		/// Animates the bonus bar and its percentage label up to the logic's values after a bonus
		/// symbol. The multiplier label is set at once.
		/// </summary>
		private void ShowBonusPrize (int bet) {
			try {
				// Target width on the same 256 px scale as InitBonus; for example, 45 % gives 115.
				int width = miniSlotsLogic.GetBonusPercentage()*256/100;
				int idTimer = -1;
				int idTimer2 = -1;
				// The bar grows 1 px every 50 ms; each tick grows before checking, so the bar
				// always moves at least 1 px. For example, 102 to 115 takes 13 ticks, or 650 ms.
				idTimer = MyTimer.setInterval (() => {
					try {
						bonusBar.width += 1;	
						if (bonusBar.width >= width) {
							MyTimer.clearInterval (idTimer);
						}
					} catch {
					}
				}, 50);
				// The percentage label climbs by 1 every 100 ms from its own shown text, so 40 %
				// to 45 % takes 5 ticks.
				idTimer2 = MyTimer.setInterval (() => {
					try {
						int percentage = int.Parse (bonusPercentage.text.Replace(" %", string.Empty)) + 1;
						bonusPercentage.text = (percentage).ToString () + " %";
						if (percentage >= miniSlotsLogic.GetBonusPercentage()) {
							MyTimer.clearInterval (idTimer2);
						}
					} catch {
					}
				}, 100);
				float multiplier = miniSlotsLogic.GetBonusMultiplifier ();
				if (multiplier >= 9.99f) {
					multiplier = Mathf.Round (multiplier);
				}
				else {
					multiplier = Mathf.Round (10*multiplier)/10;
				}
				bonusMultiplier.text = "x" + multiplier.ToString();
			}
			catch {
			}
		}

		/// <summary>
		/// Same animation as ShowBonusPrize for the red bar, its label and its multiplier, but
		/// without a try around the timer setup.
		/// </summary>
		private void ShowRedBonusPrize () {
			int width = miniSlotsLogic.GetRedBonusPercentage()*256/100;
			int idTimer = -1;
			int idTimer2 = -1;
			idTimer = MyTimer.setInterval (() => {
				try {
					redBonusBar.width += 1;	
					if (redBonusBar.width >= width) {
						MyTimer.clearInterval (idTimer);
					}
				} catch {
				}
			}, 50);
			idTimer2 = MyTimer.setInterval (() => {
				try {
					int percentage = int.Parse (redBonusPercentage.text.Replace(" %", string.Empty)) + 1;
					redBonusPercentage.text = (percentage).ToString () + " %";
					if (percentage >= miniSlotsLogic.GetRedBonusPercentage()) {
						MyTimer.clearInterval (idTimer2);
					}
				} catch {
				}
			}, 100);
			float multiplier = miniSlotsLogic.GetRedBonusMultiplifier ();
			if (multiplier >= 9.99f) {
				multiplier = Mathf.Round (multiplier);
			}
			else {
				multiplier = Mathf.Round (10*multiplier)/10;
			}
			redBonusMultiplier.text = multiplier.ToString();
		}
		
		private void InitChips (int chips) {
			chipsLabel.text = chips.NumberToPoints ();
		}
		
		/// <summary>
		/// Takes the bet from the session player and saves it. The label is then set from its own
		/// parsed text minus the bet, not from the session balance.
		/// </summary>
		private void DecreaseChips (int bet) {
			session.Player.SubstractCoins (new Coin(bet));
			session.SavePlayer (session.Player);
			// The label text is parsed by removing dots, so it relies on the NumberToPoints format
			// set by InitChips.
			int initChips = int.Parse (chipsLabel.text.Replace (".", string.Empty));
			int change = initChips - bet;
			chipsLabel.text = change.NumberToPoints ();
		}
		
		/// <summary>
		/// Credits and saves the prize at once, then counts the label up in steps of about 1/20 of
		/// the prize every 50 ms.
		/// </summary>
		private void IncreaseChips (int prize) {
			session.Player.AddCoins (new Coin(prize));
			session.SavePlayer (session.Player);
			int initChips = int.Parse (chipsLabel.text.Replace (".", string.Empty));
			int newChips = initChips + prize;
			int change = newChips - initChips;
			// For example, a prize of 250 gives steps of 13; after 19 ticks the label shows 247,
			// the 20th tick is capped at 250, and the next tick stops the timer.
			int incr = (int)Math.Ceiling (change/20f);
			int chips = initChips;
			int idTimer = -1;
			idTimer = MyTimer.setInterval (() => {
				try {
					if (chips < newChips) {
						chips += incr;
						chips = Math.Min (chips, newChips);
						chipsLabel.text = chips.NumberToPoints ();
					}
					else {
						chips = newChips;
						chipsLabel.text = chips.NumberToPoints ();
						MyTimer.clearInterval (idTimer);
					}
				} catch {
				}
			}, 50);
		}

		/// <summary>
		/// Shows a winning banner, credits the prize when it lands, holds it for 3 s and then
		/// unlocks spinning. The optional callback runs after the banner leaves, and auto spin
		/// resumes 500 ms after that.
		/// </summary>
		private void ShowPrize (int prize, VoidCallback del = null, bool prizeByBonus = false) {
			bool epicWin = false;
			MySprite.Activate (this.particleCamera.gameObject);
			try {
				// A win is epic at 50 times the stake. With a bet of 100, a prize of 5000 is epic;
				// with prizeByBonus the stake is the stored bonus multiplier instead.
				if (prizeByBonus && prize >= this.lastBonusMultiplier*50) {
					epicWin = true;
				}
				if (!prizeByBonus && prize >= this.lastBet*50) {
					epicWin = true;
				}
				if (IsSoundEnabled ()) {
					if(!epicWin) {
						fxManager.Stop ("MiniSlots_Win");
						fxManager.Play ("MiniSlots_Win", 1f, true, false, 0f);
					}
					else {
						fxManager.Stop ("MiniSlots_Epic_Win");
						fxManager.Play ("MiniSlots_Epic_Win", 0.7f, true, false, 0f);
					}
				}
				
				MySprite.Activate (showPrize);
				// The banner starts off-screen at y 600 and slides to -35 below; the stars and
				// text get the normal positions first and the epic ones override them.
				MySprite.setY (showPrize, 600, -1f);
				MySprite.setXY (starsWin [0].gameObject, new Vector2 (-115.5f, 126.5f));
				MySprite.setXY (starsWin [1].gameObject, new Vector2 (115.5f, 126.5f));
				MySprite.setXY (starsWin [2].gameObject, new Vector2 (48.4f, 47.7f));
				MySprite.setY (showPrizeText, -20, -1f);
				ChipsPrize.spriteName = "prize-bg";
				if(epicWin){
					ChipsPrize.spriteName = "prize-epicwin-bg";
					MySprite.setY (showPrizeText, 5, -1f);
					MySprite.setXY (starsWin [0].gameObject, new Vector2 (-115.5f, 155.0f));
					MySprite.setXY (starsWin [1].gameObject, new Vector2 (115.5f, 155.0f));
					MySprite.setXY (starsWin [2].gameObject, new Vector2 (26f, 78.0f));
				}	
				// The sprite size is refreshed now and again through Defer, after the sprite name
				// change above has taken effect.
				ChipsPrize.MakePixelPerfect();
				MyTimer.Defer(() => {
					ChipsPrize.MakePixelPerfect();
				});
				MySprite.Activate (chipsParticlesContainer);
				// Chips are credited when the banner arrives, 0.7 s in, not when the prize is
				// decided.
				LeanTween.moveLocalY (showPrize.gameObject, -35, 0.7f).setEase (LeanTweenType.easeInCubic).setOnComplete (()=>{
					this.IncreaseChips (prize);
				});
				showPrizeText.text = prize.NumberToPoints ();
				foreach (StarWinMiniSlots star in starsWin) {
					star.InitAnimation ();
				}
				// After 3 s the banner slides back up to 600 over 0.3 s, and only then are the
				// spin flags and buttons released.
				MyTimer.setTimeout (delegate () {
					try {
						LeanTween.moveLocalY (showPrize.gameObject, 600, 0.3f).setEase (LeanTweenType.easeOutCubic).setOnComplete (()=>{
							MySprite.Deactivate (showPrize);
							foreach (StarWinMiniSlots star in starsWin) {
								star.FinishAnimation ();
							}
							MySprite.Deactivate (chipsParticlesContainer);
							this.EnableSpinRouletteButton ();
							// Clears the showingPrize flag set by ShowResult, so a later auto spin
							// or manual spin can pass SpinEnabled.
							this.showingPrize = false;
							this.EnableSpinButton ();
							if (del != null) {
								del ();
							}
							if (this.miniSlotsLogic.GetAutoSpin()) {
								MyTimer.setTimeout (() => {
									this.CheckAutoSpin ();
								}, 500);
							}
						});
					}
					catch {
					}
				}, 3000);
			}
			catch {
			}
		}
		
		/// <summary>
		/// Spinning needs stopped columns, no pending prize, free spin replay, bonus panel or
		/// collectibles book, and an active panel.
		/// </summary>
		private bool SpinEnabled () {
			return columnsMoving == 0 && !showingPrize && !onFreeSpin && MySprite.GetActive (gameObject) && !onBonus && !isCollectiblesOpen;
		}

		/// <summary>
		/// Animates the five title lights. Eight shows are built from the helper animations, and
		/// one runs every 16 s, chosen by a Random seeded with a counter starting at 0. That means
		/// the order of shows repeats each time the panel opens.
		/// </summary>
		private void TitleLights () {
			BasicDelegate disappear = () => {
				try {
					MySprite.Deactivate (lightS);
					MySprite.Deactivate (lightL);
					MySprite.Deactivate (lightO);
					MySprite.Deactivate (lightT);
					MySprite.Deactivate (lightS2);
				}
				catch {
				}
			};
			BasicDelegate appear = () => {
				try {
					MySprite.Activate (lightS);
					MySprite.Activate (lightL);
					MySprite.Activate (lightO);
					MySprite.Activate (lightT);
					MySprite.Activate (lightS2);
				}
				catch {
				}
			};
			// Turns the lights off and on three times, ending lit at 5 × TIME; it returns 6 ×
			// TIME, so 300 gives 1800 ms.
			MiniSlotsIntIntDelegate blink = (int TIME) => {
				try {
					disappear ();
					MyTimer.setTimeout (appear, TIME);
					MyTimer.setTimeout (disappear, TIME*2);
					MyTimer.setTimeout (appear, TIME*3);
					MyTimer.setTimeout (disappear, TIME*4);
					MyTimer.setTimeout (appear, TIME*5);
				}
				catch {
				}
				return TIME*6;
			};
			// Turns all lights off and relights them left to right, one every TIME.
			MiniSlotsIntIntDelegate sequence = (int TIME) => {
				try {
					disappear ();
					MyTimer.setTimeout (() => {
						try {
							MySprite.Activate (lightS);
						}
						catch {
						}
					}, TIME);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Activate (lightL);
						}
						catch {
						}
					}, TIME*2);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Activate (lightO);
						}
						catch {
						}
					}, TIME*3);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Activate (lightT);
						}
						catch {
						}
					}, TIME*4);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Activate (lightS2);
						}
						catch {
						}
					}, TIME*5);
				}
				catch {
				}
				return TIME*6;
			};
			// Lights everything and then turns them off right to left: the last light at TIME and
			// the first at 5 × TIME.
			MiniSlotsIntIntDelegate inverseSequence = (int TIME) => {
				try {
					appear ();
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (lightS);
						}
						catch {
						}
					}, TIME*5);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (lightL);
						}
						catch {
						}
					}, TIME*4);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (lightO);
						}
						catch {
						}
					}, TIME*3);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (lightT);
						}
						catch {
						}
					}, TIME*2);
					MyTimer.setTimeout (() => {
						try {
							MySprite.Deactivate (lightS2);
						}
						catch {
						}
					}, TIME);
				}
				catch {
				}
				return TIME*6;
			};
			// Turns the outer pair off first, then the inner pair, then the middle light; it
			// returns 4 × TIME.
			MiniSlotsIntIntDelegate crossInverseSequence = (int TIME) => {
				appear ();
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightS);
					MySprite.Deactivate (lightS2);
				}, TIME);
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightL);
					MySprite.Deactivate (lightT);
				}, TIME*2);
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightO);
				}, TIME*3);
				return TIME*4;
			};
			// The reverse of crossInverseSequence: the middle light comes on first and the outer
			// pair last.
			MiniSlotsIntIntDelegate crossSequence = (int TIME) => {
				disappear ();
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightS);
					MySprite.Activate (lightS2);
				}, TIME*3);
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightL);
					MySprite.Activate (lightT);
				}, TIME*2);
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightO);
				}, TIME);
				return TIME*4;
			};
			// Swaps the two groups of lights six times, then turns all off and all on; it returns
			// 9 × TIME.
			MiniSlotsIntIntDelegate alternate = (int TIME) => {
				disappear ();
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightS);
					MySprite.Activate (lightO);
					MySprite.Activate (lightS2);
					MySprite.Deactivate (lightL);
					MySprite.Deactivate (lightT);
				}, TIME);
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightS);
					MySprite.Deactivate (lightO);
					MySprite.Deactivate (lightS2);
					MySprite.Activate (lightL);
					MySprite.Activate (lightT);
				}, TIME*2);
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightS);
					MySprite.Activate (lightO);
					MySprite.Activate (lightS2);
					MySprite.Deactivate (lightL);
					MySprite.Deactivate (lightT);
				}, TIME*3);
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightS);
					MySprite.Deactivate (lightO);
					MySprite.Deactivate (lightS2);
					MySprite.Activate (lightL);
					MySprite.Activate (lightT);
				}, TIME*4);
				MyTimer.setTimeout (() => {
					MySprite.Activate (lightS);
					MySprite.Activate (lightO);
					MySprite.Activate (lightS2);
					MySprite.Deactivate (lightL);
					MySprite.Deactivate (lightT);
				}, TIME*5);
				MyTimer.setTimeout (() => {
					MySprite.Deactivate (lightS);
					MySprite.Deactivate (lightO);
					MySprite.Deactivate (lightS2);
					MySprite.Activate (lightL);
					MySprite.Activate (lightT);
				}, TIME*6);
				MyTimer.setTimeout (disappear, TIME*7);
				MyTimer.setTimeout (appear, TIME*8);
				return TIME*9;
			};
            // Each show chains its parts using the durations the helpers return.
            var dels = new BasicDelegate[]{
                () => {
                    // sequence(125) returns 750, so blink(300) starts 750 ms later.
                    int delay = sequence(125);
                    MyTimer.setTimeout(()=>{
                        blink(300);
                    }, delay); },
                () => {
                    int delay = alternate(300);
                    MyTimer.setTimeout(()=>{
                        int second = inverseSequence(250);
                        MyTimer.setTimeout(() => {
                            appear();
                        }, second);
                    }, delay); },
                () => {
                    int delay = inverseSequence(300);
                    MyTimer.setTimeout(()=>{
                        blink(300);
                    }, delay); },
                () => {
                    int delay = sequence(75);
                    MyTimer.setTimeout(()=>{
                        int second = inverseSequence(75);
                        MyTimer.setTimeout(()=>{
                            int third = sequence(75);
                            MyTimer.setTimeout(()=>{
                                int fourth = inverseSequence(75);
                                MyTimer.setTimeout(() => {
                                    sequence(300);
                                }, fourth);
                            }, third);
                        }, second);
                    }, delay); },
                () => {
                    int delay = inverseSequence(400);
                    MyTimer.setTimeout(()=>{
                        sequence(100);
                    }, delay); },
                () => {
                    int delay = crossInverseSequence(500);
                    MyTimer.setTimeout(()=>{
                        crossSequence(250);
                    }, delay); },
                () => {
                    // crossSequence(120) returns 480, so it repeats at 480, 960, 1440 and 1920 ms,
                    // and blink(400) starts at 2400 ms.
                    int delay = crossSequence(120);
                    for (int index=1; index<=4; index++) {
                        MyTimer.setTimeout(()=>{
                            crossSequence(120);
                        }, delay*index);
                    }
                    MyTimer.setTimeout(()=>{
                        blink(400);
                    }, delay*5);
                },
                () => {
                    int delay = crossInverseSequence(120);
                    for (int index=1; index<=4; index++) {
                        MyTimer.setTimeout(()=>{
                            crossInverseSequence(120);
                        }, delay*index);
                    }
                    MyTimer.setTimeout(()=>{
                        crossSequence(300);
                    }, delay*5);
                }
            };
            // The lights start fully on and stay on until the first show, 16 s from now.
            appear ();
            int state = 0;
            // A fresh Random seeded with state makes each pick depend only on the count of shows
            // run so far.
            MyTimer.setInterval (() => {
                var rng = new System.Random (state);
                int index = rng.Next(0, dels.Length);
                dels[index]();
                state++;
			}, 16000);
		}

		/// <summary>
		/// Advances the bet through the logic, unless any free spins exist; then a toast names the
		/// bet those spins belong to and the bet stays.
		/// </summary>
		public void ChangeBet (GameObject go = null) {
			if (SpinEnabled()) {
				if (IsSoundEnabled ()) {
					fxManager.Play ("Button Press Sound", 0.5f, true, false, 0f);
				}
				// Any bet with free spins left blocks the change, not only the current bet.
				FreeSpins freeSpin = this.FindFirstFreeSpin();
				if (freeSpin != null) {
					string format = Trans.MiniSlots.not_change_bet_when_free_spin;
					string message;
					Dictionary<string, string> values = new Dictionary<string, string> ();
					values.Add ("bet", freeSpin.betCoins.amount.ToString());
					message = Trans.Vars (format, values);
					this.notificationPanelLauncher.Toast (message);
					return;
				}
				miniSlotsLogic.MoreBet ();
				this.RenderBetLabel ();
			}
		}

		private void RenderBetLabel () {
			this.betLabel.text = miniSlotsLogic.GetBet ().ToString ();
		}

		/// <summary>
		/// Returns the first free spins entry with spins left, whatever its bet, or null.
		/// </summary>
		private FreeSpins FindFirstFreeSpin () {
			List<FreeSpins> freeSpins = this.miniSlotsLogic.GetFreeSpins();
			return freeSpins.Find (freeSpin => freeSpin.freeSpins > 0);
		}

		/// <summary>
		/// Switches the bet to the one holding free spins so Spin's per-bet lookup finds them; it
		/// does nothing when none remain.
		/// </summary>
		private void ForceBetWhenFreeSpin (){
			FreeSpins freeSpin = this.FindFirstFreeSpin();
			if (freeSpin == null) {
				return;
			}
			this.miniSlotsLogic.ForceBet(freeSpin.betCoins.amount);
			this.RenderFreeSpinBubble();
			this.RenderBetLabel();
		}
		
		/// <summary>
		/// Toggles auto spin and swaps the button sprites. Turning it on does not spin by itself;
		/// CheckAutoSpin runs only after a result is shown.
		/// </summary>
		public void AutoSpin (GameObject go) {
			miniSlotsLogic.AutoSpinToogle ();
			UISprite spr = autoSpinButton.GetComponent<UISprite> ();
			UIButton btn = autoSpinButton.GetComponent<UIButton> ();
			if (miniSlotsLogic.GetAutoSpin()) {
				spr.spriteName = AUTO_SPIN_ACTIVE;
				btn.normalSprite = AUTO_SPIN_ACTIVE;
				btn.hoverSprite = AUTO_SPIN_ACTIVE_HOVER;
				btn.pressedSprite = AUTO_SPIN_ACTIVE_PRESSED;
			}
			else {
				spr.spriteName = AUTO_SPIN_NORMAL;
				btn.normalSprite = AUTO_SPIN_NORMAL;
				btn.hoverSprite = AUTO_SPIN_NORMAL_HOVER;
				btn.pressedSprite = AUTO_SPIN_NORMAL_PRESSED;
			}
		}
		
		/// <summary>
		/// Opens the roulette panel: it labels the slots with the current multiplier, resets the
		/// wheel rotation and slides the panel down from 700 to -35. It then waits for
		/// BonusPrizeSpin.
		/// </summary>
		public void ShowBonusPrizePanel () {
			// Truncated to int, so a multiplier of 2.7 is stored as 2.
			this.lastBonusMultiplier = (int)miniSlotsLogic.GetBonusMultiplifier ();
			if (IsSoundEnabled ()) {
				fxManager.Play ("MiniSlots_Win", 1f, true, false, 0f);
			}
			DrawBonusPrizes ();
			MySprite.Activate (bonusPrize);
			MySprite.setY (bonusPrize, 700, -1f);
			MySprite.setRotation (bonusPrizeRoulette, 0);
			LeanTween.moveLocalY (bonusPrize.gameObject, -35, 0.7f).setEase (LeanTweenType.easeInCubic);
		}

		/// <summary>
		/// Called when the bonus card panel hides; it releases the two flags that the red bonus
		/// path set in ShowResult.
		/// </summary>
		public void OnHiddenBonusCardPanel () {
			this.onBonus = false;
			this.showingPrize = false;
		}

		/// <summary>
		/// Slides the bonus card panel in from 700 to -35 after calling Show on it, with the
		/// particle camera turned on.
		/// </summary>
		public void ShowBonusCardPanel () {
			if (IsSoundEnabled ()) {
				fxManager.Play ("MiniSlots_Win", 1f, true, false, 0f);
			}
			MySprite.Activate (this.particleCamera.gameObject);
			MySprite.Activate (this.bonusCardContainer);
			this.bonusCardContainer.Show ();
			MySprite.setY (this.bonusCardContainer.gameObject, 700, -1f);
			LeanTween.moveLocalY (this.bonusCardContainer.gameObject, -35, 0.7f).setEase (LeanTweenType.easeInCubic);
		}

		/// <summary>
		/// Opening the book only dispatches an event; spins are blocked once CollectiblesHasOpen is
		/// called.
		/// </summary>
		private void ShowCollectibles (GameObject go) {
			this.dispatcher.Dispatch (CollectibleViewEvents.OPEN_COLLECTIBLES_BOOK, false);
		}
		
		/// <summary>
		/// Starts the roulette spin once: it plays the roulette sound after 300 ms, resets the
		/// button look now and again through Defer, and disables the button until the roulette
		/// finishes or fails.
		/// </summary>
		public void BonusPrizeSpin (GameObject go) {
			MyTimer.setTimeout (() => {
				fxManager.Play ("MiniSlots_Roulette", 0.7f, true, false, 1.6f);
			}, 300);
			bonusPrizeSpinButton.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true) ;
			MyTimer.Defer (() => {
				bonusPrizeSpinButton.GetComponent<UIButton>().SetState(UIButtonColor.State.Normal, true) ;
			});
			DisableSpinRouletteButton ();
			AnimateBonusPrize ();
		}

		/// <summary>
		/// The sprite name is the state: MUSIC_ON switches to off and disables music in settings,
		/// and any other name switches back on.
		/// </summary>
		public void MusicToogle (GameObject go) {
			if (musicButton.GetComponent<UISprite> ().spriteName == MUSIC_ON) {
				musicButton.GetComponent<UISprite> ().spriteName = MUSIC_OFF;
				settingsManager.DisableMusic ();
			}
			else {
				musicButton.GetComponent<UISprite> ().spriteName = MUSIC_ON;
				settingsManager.EnableMusic ();
			}
		}

		/// <summary>
		/// Uses the sound sprite as the current state, so the sprite and the fx setting flip
		/// together.
		/// </summary>
		public void SoundToogle (GameObject go) {
			if (IsSoundEnabled ()) {
				soundButton.GetComponent<UISprite> ().spriteName = SOUND_OFF;
				settingsManager.DisableFx ();
			}
			else {
				soundButton.GetComponent<UISprite> ().spriteName = SOUND_ON;
				settingsManager.EnableFx ();
			}
		}
		
		public void FXDisabledNotification (GameObject go) {
			this.notificationPanelLauncher.Toast (Trans.MiniSlots.SoundCoreDisabled);
		}

		/// <summary>
		/// Called from outside when the collectibles book opens; SpinEnabled refuses spins until
		/// CollectiblesHasClosed.
		/// </summary>
		public void CollectiblesHasOpen () {
			this.isCollectiblesOpen = true;
		}

		public void CollectiblesHasClosed () {
			this.isCollectiblesOpen = false;
		}

		/// <summary>
		/// Binds the music and sound toggles and sets the sound sprite from the fx setting; the
		/// music sprite keeps its scene value.
		/// </summary>
		private void InitSoundMusic () {
			UIEventListener.Get (musicButton).onClick = MusicToogle;
			UIEventListener.Get (soundButton).onClick = SoundToogle;
			if (settingsManager.settings.IsFxEnable()) {
				soundButton.GetComponent<UISprite>().spriteName = SOUND_ON;
			}
			else {
				soundButton.GetComponent<UISprite>().spriteName = SOUND_OFF;
			}
			UIEventListener.Get (musicButton).onPress = ScaleFXButtons;
			UIEventListener.Get (soundButton).onPress = ScaleFXButtons;
		}

		/// <summary>
		/// Spin music follows the sound button's state, not the music button's.
		/// </summary>
		private bool IsMusicEnabled () {
			return IsSoundEnabled ();
		}

		/// <summary>
		/// The sound button sprite is the only stored on/off state for sound effects in this class.
		/// </summary>
		private bool IsSoundEnabled () {
			return soundButton.GetComponent<UISprite>().spriteName == SOUND_ON;
		}

		/// <summary>
		/// Shrinks a pressed sound or music button to 0.85 and restores it on release, each over
		/// 0.1.
		/// </summary>
		private void ScaleFXButtons (GameObject go, bool state) {
			if (state) {
				MySprite.setScaleXY (go, 0.85f, 0.85f, 0.1f);
			}
			else {
				MySprite.setScaleXY (go, 1f, 1f, 0.1f);
			}
		}

		/// <summary>
		/// Spins the roulette in two phases of 40 ms ticks. First, speed rises by 1 up to 15
		/// degrees a tick until the server's bonus index arrives. Then the wheel decelerates so it
		/// stops on that slot, after which the prize is shown and the multipliers are synced.
		/// </summary>
		private void AnimateBonusPrize () {
			MySprite.setRotation (bonusPrizeRoulette, 0.01f);
			float vel = 1f;
			bool timerEnabled = true;
			int idTimer = -1;
			int prizeIndex = 0;
			// Random offset between -0.25 and 0.25 of a slot, so the wheel does not stop on a
			// slot's exact centre.
			float f = (0.5f - (float)new System.Random((int)System.DateTime.Now.Ticks).NextDouble ()) * 0.5f;
			// First phase: it keeps spinning until the Done handler below sets prizeIndex and
			// clears timerEnabled.
			idTimer = MyTimer.setInterval (() => {
				float rot = bonusPrizeRoulette.transform.rotation.eulerAngles.z;
				rot -= vel;
				if (rot <= -179.9f) {
					rot += 360;
				}
				if (vel < 14.9f) {
					vel += 1;
				}
				MySprite.setRotation (this.bonusPrizeRoulette, rot);
				// The switch happens on the first tick after the result arrives, so the wheel
				// never stops before the index is known.
				if (!timerEnabled) {
					MyTimer.clearInterval (idTimer);
					// Each of the 16 slots spans 22.5 degrees; for example, index 6 with offset
					// 0.1 gives 6.1 × 22.5 = 137.25.
					float finalRot = (prizeIndex + f)*360/16;

					if (finalRot >= 180) {
						finalRot -= 360;
					}

					idTimer = MyTimer.setInterval (() => {
						float rot2 = bonusPrizeRoulette.transform.rotation.eulerAngles.z;
						rot2 -= vel;
						if (rot2 <= -179.9f) {
							rot2 += 360;
						}
						MySprite.setRotation (this.bonusPrizeRoulette, rot2);
						// The braking point sits 457.5 degrees past the target, wrapped into -180
						// to 180; 137.25 gives 594.75, then 234.75, then -125.25.
						float f2 = finalRot + 457.5f;
						while (Mathf.Abs (f2) > 180) {
							f2 -= 360;
						}
						float diff = Mathf.Abs(f2 - rot2);
						// Braking starts when the wheel passes within one step of the braking
						// point, and it continues on later ticks because speed is then below 14.9.
						// It loses 0.25 a tick down to about 2.
						if (vel < 14.9f || diff <= vel || Mathf.Abs(360f - diff) <= vel) {
							if (vel > 2.01f) {
								vel -= 0.25f;
							}
							else {
								// At crawl speed the wheel turns until it is within 2.1 degrees of
								// the target, allowing for wrap-around, and then stops.
								float lastDiff = Mathf.Abs (finalRot - rot2);
								if (lastDiff < 2.1f || Mathf.Abs (360f - lastDiff) < 2.1f) {
									MyTimer.setTimeout (() => {
										LeanTween.moveLocalY (bonusPrize.gameObject, 700, 0.5f).setEase (LeanTweenType.easeInCubic);
										MyTimer.setTimeout (() => {
											this.onBonus = false;
											// The prize uses the multiplier the bonus result set,
											// not the one drawn on the labels; for example, slot
											// value 100 with 2.5 pays 250.
											int bonusPrizeAmount = (int)Mathf.Round (MiniSlots.bonusPrizesTable [prizeIndex] * this.miniSlotsLogic.GetBonusMultiplifier ());
											ShowPrize (bonusPrizeAmount, ResetBonusPrize, false);
											bonusPrizeSpinButton.GetComponent<BoxCollider2D>().enabled = true;
											// Refreshes both multipliers from the server after the
											// prize; failures here are not handled.
											this.miniSlotsManager.SyncMiniSlotsStatus ()
												.Done (result => {
													float multiplier = result.Multiplier;
													this.miniSlotsLogic.SetMulTiplier(multiplier);
													this.miniSlotsLogic.SetRedMulTiplier(result.RedMultiplier);
												});
										}, 500);
									}, 1000);
									MyTimer.clearInterval (idTimer);
									fxManager.Stop ("MiniSlots_Roulette");
								}
							}
						}
					}, 40);
				}
			}, 40);
			// Any earlier pending bonus request is cancelled so only this roulette asks for a
			// result, 2000 ms after the spin starts.
			MyTimer.clearTimeout (bonusTimer);
			bonusTimer = MyTimer.setTimeout (() => {
				this.miniSlotsManager.GetBonusValue()
					.Fail (error => {
						// On failure the wheel and sound stop, the panel slides away, and the
						// flags and buttons are released so play can continue with no prize.
						Log.Trace (error);
						try {
							MyTimer.clearInterval (idTimer);
							fxManager.Stop ("MiniSlots_Roulette");
							LeanTween.moveLocalY (bonusPrize.gameObject, 700, 0.5f).setEase (LeanTweenType.easeInCubic);
							this.onBonus = false;
							this.showingPrize = false;
							EnableSpinRouletteButton ();
							EnableSpinButton ();
						} catch {}
					})
					.Done (miniBonusResult => {
						try {
							this.miniSlotsLogic.SetMulTiplier (miniBonusResult.multiplier);
							// Setting the index before clearing timerEnabled ensures the first
							// phase reads the right slot when it switches.
							prizeIndex = miniBonusResult.bonus;
							timerEnabled = false;
						}
						catch {
							this.Close ();
						}
					});
			}, 2000);
		}		
		
		/// <summary>
		/// Writes each of the 16 slot labels as the table value times the current multiplier,
		/// rounded; for example, 250 × 1.5 shows 375.
		/// </summary>
		private void DrawBonusPrizes () {
			float[] l = new float[16];
			for (int i=0; i<l.Length; i++) {
				l[i] = bonusPrizesTable[i];
			}
			for (int i=0; i<l.Length; i++) {
				l[i] = l[i]*miniSlotsLogic.GetBonusMultiplifier ();
				l[i] = Mathf.Round (l[i]);
				labelRoulette[i].text = ((int)l[i]).NumberToPoints ();
			}
		}
	}
}
