/*
 * Shows the session player's name, level, progress bar, coins, VIP badge and avatar, and the
 * shared jackpot. The first render sets values directly. Later user updates count coins and score
 * up toward the new amounts with two 17 ms interval timers, each one restarted on every update.
 */
using System;
using UnityEngine;

namespace CoreNS
{
	public class StandardSlotsVenueTopBarView :SlotsVenueTopBarView
	{
		public AvatarDisplayView avatarDisplay;
		public UILabel usernameLabel;
		public UILabel levelLabel;
		public UILabel coinLabel;
        public LabelNumberAnimated jackpotLabel;
		public UISprite vipSprite;
		public UISlider LevelBar;

        [Inject]
        public ISession session { get; set; }

        [Inject]
		public SlotsLevelCalculator levelCalculator { get; set; }

		[Inject]
		public IPlatformInfo platfomInfo { get; set; }

		[Inject]
		public SlotsSharedStatus SharedStatus { get; set; }
		private ISessionPlayer player;

		/// <summary>
		/// Last amounts seen; an update whose amount equals these starts no animation.
		/// </summary>
		private IScore lastUserScore;
		private ICoin lastUserCoins;

		private int coinsToRender = 0;
		private int currentCoinsToRender = 0;
		/// <summary>
		/// Values currently displayed during a count-up; RenderCoinLabel and the first render set
		/// their starting points.
		/// </summary>
		private long animationPoints = 0;
		private int animationCoins = 0;
		private int delta = 1;
		private bool isFirtsRender = true;

		private int timerCoinsId = -1;
		private int timerPointsId = -1;

		public override void Init() {
			// The player is captured once; later reads go through GetPlayer to see the current
			// session player.
			player = session.Player;
			lastUserScore = player.SlotsScore;
			lastUserCoins = player.Coin;

			Render();
		}

		public override void Render() {

            RenderJackpot();
            RenderUserData();
            RenderCoinLabel(player.Coin.Amount, false);
            RenderVip();
            RenderAvatar();
            isFirtsRender = false;
		}

		public void RenderJackpot() {
			if (jackpotLabel != null) {
				jackpotLabel.UpdateValue(SharedStatus.Jackpot);
			}
		}

		public void RenderUserData() {
			usernameLabel.text = player.Username;
			if (player.IamGuest()) {
				usernameLabel.text = "GUEST";
			}

			if (isFirtsRender) {
				// The first render shows level and progress from the real score and sets the
				// animation start point, so later updates count up from it.
				levelLabel.text = levelCalculator.CalculateLevel(player.SlotsScore).ToString();
				LevelBar.value = 1 - levelCalculator.PercentageToNextLevel(player.SlotsScore);


				animationPoints = player.SlotsScore.Amount;


			} else {
				RenderCoins();
			    RenderPoints();

			}


		}

		private void RenderCoins() {
			int delta = GetPlayer ().Coin.Amount - animationCoins;
		    // Step is a 58th of the gap, at least 1. From 1000 to 6800 the gap is 5800 and the
		    // step 100, so about 58 ticks of 17 ms, roughly one second.
		    int coinsDelta = Math.Max(1,delta/58);
			if (lastUserCoins.Amount == GetPlayer().Coin.Amount  || delta==0 ) {
				return;
			}
			lastUserCoins = new Coin(GetPlayer().Coin.Amount);

			// Any running coin count-up is cancelled before a new one starts from the current
			// animated value.
			MyTimer.clearInterval (timerCoinsId);
			timerCoinsId = MyTimer.setInterval (delegate () {
				animationCoins += coinsDelta;

				// Clamps overshoot. If the amount went down, the step is still 1 upward, so the
				// first tick lands above the target and is clamped straight to it.
				if (animationCoins > GetPlayer().Coin.Amount) {
					animationCoins = GetPlayer().Coin.Amount;
				}
				RenderValues();
				if (animationCoins == GetPlayer().Coin.Amount) {

					MyTimer.clearInterval(timerCoinsId);
				}
			}, 17, true);
		}

		private void RenderPoints() {
			long delta =  GetPlayer().SlotsScore.Amount - animationPoints;
		    // Same step rule as coins, on the long score value.
		    long ScoreDelta = Math.Max(1,delta/58);
			if (lastUserScore.Amount == GetPlayer().SlotsScore.Amount  || delta==0 ) {
				return;
			}
			lastUserScore = new Score(GetPlayer().SlotsScore.ZoneAlias, GetPlayer().SlotsScore.Amount);

			MyTimer.clearInterval (timerPointsId);
			timerPointsId = MyTimer.setInterval (delegate () {
				animationPoints += ScoreDelta;

				if (animationPoints > GetPlayer().SlotsScore.Amount) {
					animationPoints = GetPlayer().SlotsScore.Amount;
				}
				RenderValues();
				if (animationPoints == GetPlayer().SlotsScore.Amount) {
					
					MyTimer.clearInterval(timerPointsId);
				}
			}, 17, true);
		}

		private void RenderValues() {
			
			// Redraws coins, level and progress from the animated values, so both count-ups update
			// all three labels each tick.
			ICoin coin = new Coin (animationCoins);
			coinLabel.text = MyUtils.NumberToPoints(coin.Amount);
			IScore IScore = new Score ("slo", animationPoints);
			levelLabel.text = IScore.Level.ToString();
			LevelBar.value = 1 - levelCalculator.PercentageToNextLevel(IScore);
		}


		private void RenderCoinLabel(int coins, bool animate) {



			if (coinsToRender == coins) {
				return;
			}



			// With animate true, the label and animationCoins are not touched.
			if (animate) {
				return;
			}



			coinLabel.text = MyUtils.NumberToPoints(coins);
			// Sets the coin count-up start point to what the label now shows.
			animationCoins = coins;
		}

		private void RenderAvatar() {
			if (null == avatarDisplay) {
				return;
			}

			avatarDisplay.BindAvatar(player.Avatar);
		}
		
		private void RenderVip() {
			// Hidden first, so a player who is neither VIP nor premium shows no badge; VIP is
			// checked before premium.
			MySprite.Deactivate(vipSprite);
			if (player.IsVip() || player.IsIosVip()) {
				MySprite.Activate(vipSprite);
				vipSprite.name = "status-vip";
			} else if (player.IsPremium()) {
				MySprite.Activate(vipSprite);
				vipSprite.name = "status-premium";
			}
		}

		private ISessionPlayer GetPlayer() {
			return session.Player;
		}
	}
}
