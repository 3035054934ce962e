/*
 * Runs the slot machine's spin cycle. Initialize shows any free coins first, then opens the bonus
 * or goes idle. Spin checks the state and the funds, charges the bet (free coins first, then the
 * player's coins), and after a delay asks SlotsManager for a result. ReceiveSpinResult stores that
 * result and passes it to the symbol frame. AllColumnsStopped reads the stored result, so it must
 * run after ReceiveSpinResult; it applies score, coins, bonus and jackpot, then plays the prize
 * animations before showing the bonus or auto-spinning. A 20-second timeout reloads the slots
 * scene if a spin never completes.
 */
using System;

namespace CoreNS
{
	public class SlotsController
	{
		[Inject]
		public SlotsStateMachine StateMachine { get; set;}
		
		[Inject]
		public SlotsViewContainer ViewContainer { get; set;}
		
		[Inject]
		public SlotsManager SlotsManager { get; set;}
		
		[Inject]
		public SlotsConsoleStatus ConsoleStatus { get; set;}
		
		[Inject]
		public SlotsUserStatus UserStatus { get; set;}
		
		[Inject]
		public SlotsSharedStatus SharedStatus { get; set;}
		
		[Inject]
		public SlotsPrizeCalculator PrizeCalculator { get; set;}
		
		[Inject]
		public SlotsPrizeAnimator SlotaSlotsPrizeAnimator { get; set;}
		
		[Inject]
		public ISession Session { get; set;}
		
		[Inject]
		public INotificationPanelLauncher NotificationPanelLauncher { get; set;}
		
		[Inject]
		public SlotsSoundManager SoundManager { get; set;}

		[Inject]
		public ISceneController sceneController{ get; set;}

		/// <summary>
		/// Written by ReceiveSpinResult and read by AllColumnsStopped and its deferred callbacks;
		/// it stays null until the first result arrives.
		/// </summary>
		private SlotsSpinResult lastSpinResult;
		private bool isSpinning = false;
		/// <summary>
		/// Handle of the spin timeout; it starts at -1, before any timeout has been set.
		/// </summary>
		private int iSpinTimer = -1;

		public SlotsController ()
		{
		}
		
		public void Initialize() 
		{
			// Continuation shared by both branches below: it opens the bonus when the meter is
			// full and otherwise goes idle.
			Action showBonusOrContinueIdle = delegate() {
				if (UserStatus.IsBonusCompleted()) {
					MyTimer.setTimeout (ShowBonus, 200);
				} else {
					Idle();
				}
			};
			// The continuation is passed as a callback, so the bonus check waits until the
			// free-coins frame calls back.
			if (!UserStatus.FreeCoins.IsEmpty()) {
				ViewContainer.FreeCoinsFrameView.InitializeFreeCoins(UserStatus.FreeCoins, showBonusOrContinueIdle);
			} else {
				showBonusOrContinueIdle.Invoke();
			}
		}
		
		public void Idle() {
			ViewContainer.SlotsSpinButtonView.EnableCollider();
			SlotaSlotsPrizeAnimator.StopAllAnimations ();
			StateMachine.MoveNext("IDLE", "IDLE");
		}
		
		public void Spin ()
		{			
			// Only IDLE and SHOW_SPIN_RESULT accept a spin, so taps made during a spin or while
			// the bonus is shown return here.
			if(!StateMachine.isOnState("IDLE") && !StateMachine.isOnState("SHOW_SPIN_RESULT"))
			{
				return;
			}
			ViewContainer.bonusBarView.EnableAnimationWhenRender ();
			ViewContainer.SlotsSpinButtonView.DisableCollider();
			SlotaSlotsPrizeAnimator.StopAllAnimations ();
			ViewContainer.linesContainerView.ResetAllLines ();
			if (!SlotsManager.ValidateSpin(ConsoleStatus.Bet, ConsoleStatus.Lines)) {
				ViewContainer.SlotsVenueView.OpenBuyCoins();
				NotificationPanelLauncher.Toast(Trans.Slots.not_enough_money);
				// The collider was disabled above and no spin will follow, so it is re-enabled
				// here.
				ViewContainer.SlotsSpinButtonView.EnableCollider();
				return;
			}
			// Delay before requesting the result: 800 ms with fast spin, or 1300 ms otherwise.
			int animationTime = 800;
			ConsoleStatus.ResetLastPrize ();
			StateMachine.MoveNext ("SPIN", "START_SPIN");
			ViewContainer.SlotsSymbolFrame.StartSpin ();
			if (!ConsoleStatus.FastSpin) {
				animationTime += 500;
			}
			// Free coins pay first. With bet 10 on 5 lines (50) and 30 free coins, free coins drop
			// to max(0, 30-50) = 0 and the player pays max(0, 50-30) = 20; with 80 free coins, 30
			// remain and the player pays 0.
			int betToPay = ConsoleStatus.Bet * ConsoleStatus.Lines;
			int totalFreeCoinsAfterPaying = Math.Max (0, UserStatus.FreeCoins.Amount - betToPay);
			int amountToSubtractFromPlayer = Math.Max (0, betToPay - UserStatus.FreeCoins.Amount);

			Session.Player.SubstractCoins (new Coin (amountToSubtractFromPlayer));
			UserStatus.UpdateFreeCoins (new Coin (totalFreeCoinsAfterPaying));
			// Bet, lines and venue are read when this timeout fires, not when the spin starts.
			MyTimer.setTimeout (delegate() {
				SlotsManager.GetSpinValue(ConsoleStatus.Bet, ConsoleStatus.Lines, ConsoleStatus.Venue).Done(ReceiveSpinResult);
			}, animationTime);

			// The timeout set below calls GoToSlots only if isSpinning is still true after 20000
			// ms; AllColumnsStopped clears the timeout and resets the flag. Any earlier timeout is
			// cleared first so that only one is pending.
			isSpinning = true;
			MyTimer.clearTimeout (iSpinTimer);
			iSpinTimer = MyTimer.setTimeout (delegate() {
				if(!isSpinning) {
					return;
				}
				sceneController.GoToSlots();
			}, 20000);
		}

		void ReceiveSpinResult (SlotsSpinResult slotsSpinResult) {
			lastSpinResult = slotsSpinResult;
			StateMachine.MoveNext("SPIN", "STOPPING_SPIN");
			ViewContainer.SlotsSymbolFrame.ReceiveSpinResult (slotsSpinResult);
		}
		
		public void AllColumnsStopped() {
			ISessionPlayer sessionPlayer = Session.Player;
			// Level and bonus are captured before the result is applied, so the later checks can
			// detect a level-up and whether this spin changed the bonus.
			int previousPlayerLevel = sessionPlayer.SlotsScore.Level;
			int bonusBeforeResult = UserStatus.Bonus;
			ViewContainer.SlotsSpinButtonView.EnableCollider();
			MyTimer.clearTimeout (iSpinTimer);
			isSpinning = false;
			Session.SyncServerSessionPlayer();
			sessionPlayer.IncreaseSlotsScore(lastSpinResult.scoreEarned);
			sessionPlayer.AddCoins(lastSpinResult.betPrize);
			ConsoleStatus.UpdateLastPrize(lastSpinResult.betPrize.Amount);
			// Overwrites the free coins that Spin reduced locally with the value carried by the
			// result.
			UserStatus.Update(lastSpinResult.bonus, lastSpinResult.bonusMultiplier, new Coin(lastSpinResult.freeCoins));
			SharedStatus.UpdateJackpot (lastSpinResult.jackpot);
			StateMachine.MoveNext ("SHOW_SPIN_RESULT", "IDLE");
			SlotsSpinPrize prize = PrizeCalculator.Calculate(lastSpinResult);
			// After the animations, a full bonus takes priority over auto-spin. Auto-spin waits
			// 800 ms after a spin with no prize and an unchanged bonus, and 2000 ms otherwise.
			Action showBonusOrAutoSpin = delegate() {
				if (UserStatus.IsBonusCompleted()) {
					MyTimer.setTimeout (delegate() {
						ShowBonus();
					}, 200);
				}  else if(ConsoleStatus.AutoSpin) {
					if (lastSpinResult.betPrize.IsEmpty () && bonusBeforeResult == lastSpinResult.bonus) {
						MyTimer.setTimeout (Spin, 800);
					} else {
						MyTimer.setTimeout (Spin, 2000);
					}
				}
			};
			// On a level-up the session is synced again and the banner runs the continuation when
			// it finishes; otherwise the continuation runs at once.
			ViewContainer.SlotsSymbolFrame.ShowPrizeLineAnimation(prize, lastSpinResult, delegate() {
				if (sessionPlayer.SlotsScore.Level > previousPlayerLevel) {
					Session.SyncServerSessionPlayer();
					int playerLevelUpPrize = PrizeCalculator.CalculateLevelUpPrize (sessionPlayer.SlotsScore.Level);
					ViewContainer.levelUpBannerView.ShowPrize (sessionPlayer.SlotsScore.Level, playerLevelUpPrize, showBonusOrAutoSpin);
				} else {
					showBonusOrAutoSpin.Invoke();
				}
			});
		}
		
		private void ShowBonus()
		{
			// Spin rejects SHOW_BONUS, so no spin can start while the bonus cards are shown.
			StateMachine.MoveNext ("SHOW_BONUS", "IDLE");
			ViewContainer.bonusCardContainerView.Show ();
		}
	}
}
