/*
 * Shows the player's top bar on the match summary, first at the pre-match values and then counting
 * up to the current ones. Init receives the points and coins earned and subtracts them from the
 * session totals to get the starting display. It also sets the VIP sprite and avatar and hides the
 * "+N" labels. RenderEarned, called later by the summary panel, steps the shown values every 17 ms
 * until both reach the session totals, and fades the "+N" labels in.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class TopBarMatchSummaryView : View
	{
		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ILevelCalculator levelCalculator { get; set; }

		private const string VIP_OFF_SPRITE = "vip-off-topbar";
		private const string PREMIUM_SPRITE = "premium-topbar";
		private const string VIP_SPRITE = "vip-on-topbar";

		public UILabel usernameLabel;
		public UILabel levelLabel;
		public UILabel coinLabel;
		public UISlider levelBg;
		public UISlider futureLevelBg;
		public GameObject vip;
		public AvatarDisplayView avatarToTexture;

		public UILabel pointsEarned;
		public UILabel chipsEarned;
		private long pointsEarnedValue;
		private int coinsEarnedValue;

		/// <summary>
		/// These are the values currently displayed; they start below the real totals and rise to
		/// them.
		/// </summary>
		private long animationPoints;
		private int animationCoins;
		private int timerId = -1;

		public void Init(long pointsEarned, int coinsEarned) {
			this.pointsEarnedValue = pointsEarned;
			this.coinsEarnedValue = coinsEarned;

			IPlayer player = GetPlayer();
			// Example: a score of 1500 with 300 earned starts the display at 1200.
			IScore score = new Score(string.Empty, player.Score.Amount - this.pointsEarnedValue);
			int level = levelCalculator.CalculateLevel(score);
			ICoin coin = new Coin(player.Coin.Amount - this.coinsEarnedValue);

			this.animationPoints = score.Amount;
			this.animationCoins = coin.Amount;
			RenderValues();

			if (!player.IsVip()) {
				HideVip();
			}
			else {
				ShowVip();
			}
			this.avatarToTexture.BindAvatar(player.Avatar);
			MySprite.TweenAlphaAni(this.pointsEarned.gameObject, 0, 0);
			MySprite.TweenAlphaAni(this.chipsEarned.gameObject, 0, 0);
		}
		
		private void RenderValues() {
			IPlayer player = GetPlayer();
			IScore score = new Score(string.Empty, this.animationPoints);
			ICoin coin = new Coin(this.animationCoins);
			// usernameLabel shows the animated score against the minimum score of the next level,
			// in the form "score / minimum".
			this.usernameLabel.text = score.Amount + " / " + levelCalculator.CalculateMinimumScoreToReachLevel(score.Level + 1);
			this.levelLabel.text = levelCalculator.CalculateLevel(score).ToString();
			this.coinLabel.text = MyUtils.NumberToPoints(coin.Amount);
			// futureLevelBg follows the real current score and levelBg the animated one, each set
			// to one minus the calculator's PercentageToNextLevel.
			this.futureLevelBg.value = 1 - levelCalculator.PercentageToNextLevel(player.Score);
			this.levelBg.value = 1 - levelCalculator.PercentageToNextLevel(score);
		}
		
		public void RenderEarned() {
			long pointsEarned = this.pointsEarnedValue;
			int chipsEarned = this.coinsEarnedValue;

			// The count-up takes roughly 58 ticks of 17 ms, about one second. For example, 300
			// points give a step of 5 and 60 ticks. Small amounts step by at least 1.
			long pointsStepIncrement = pointsEarned / 58;
			int chipsStepIncrement = chipsEarned / 58;
			if (pointsStepIncrement < 1) {
				pointsStepIncrement = 1;
			}
			if (chipsStepIncrement < 1) {
				chipsStepIncrement = 1;
			}

			this.timerId = MyTimer.setInterval(() => {
				animationPoints += pointsStepIncrement;
				animationCoins += chipsStepIncrement;

				// Each value is clamped at the session total, so the last step cannot overshoot.
				if (animationPoints > GetPlayer().Score.Amount) {
					animationPoints = GetPlayer().Score.Amount;
				}
				if (animationCoins > GetPlayer().Coin.Amount) {
					animationCoins = GetPlayer().Coin.Amount;
				}
				RenderValues();

				// The interval stops only once both values equal the session totals.
				if (animationPoints == GetPlayer().Score.Amount && animationCoins == GetPlayer().Coin.Amount) {
					MyTimer.clearInterval(this.timerId);
				}
			}, 17, true);

			// The "+N" labels fade in over 0.5 s, and only for positive amounts.
			if (pointsEarned > 0) {
				this.pointsEarned.text = "+" + pointsEarned;
				MySprite.TweenAlphaAni(this.pointsEarned.gameObject, 1, 0.5f);
			}
			if (chipsEarned > 0) {
				this.chipsEarned.text = "+" + chipsEarned;
				MySprite.TweenAlphaAni(this.chipsEarned.gameObject, 1, 0.5f);
			}
		}
		
		/// <summary>
		/// Non-VIP players get the off sprite. VIP players get the premium or plain VIP sprite,
		/// depending on IsPremium.
		/// </summary>
		private void HideVip() {
			vip.GetComponent<UISprite>().spriteName = VIP_OFF_SPRITE;
		}
		
		private void ShowVip() {
			if (GetPlayer().IsPremium()) {
				vip.GetComponent<UISprite>().spriteName = PREMIUM_SPRITE;
			}
			else {
				vip.GetComponent<UISprite>().spriteName = VIP_SPRITE;
			}
		}
		
		private ISessionPlayer GetPlayer() {
			return this.session.Player;
		}
	}
}
