/*
 * Presents the monthly VIP bonus. Init decides whether to show it. Render sets the VIP flag,
 * disables back navigation and asks for blur through the context dispatcher. Inside the blur
 * callback it fills the six day items and the texts, then drops the panel in with rays, accept
 * button, particles and sound. Accept reverses this: it refreshes the coin label, animates the
 * panel out, re-enables back navigation and may open a pending mobile login gift. The steps are
 * chained through MyTimer and LeanTween delays, so their order depends on those timings.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;

namespace CoreNS {
	public class VipBonusView : View {
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public DailyCoinsFlag dailyCoinsFlag { get; set; }

		[Inject]
		public IFXManager fxManager { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public IUserGiftRequestManager userGiftRequestManager { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public IPlatformInfo platformInfo { get; set; }

		public DailyCoinsDayItemView itemDay1;
		public DailyCoinsDayItemView itemDay2;
		public DailyCoinsDayItemView itemDay3;
		public DailyCoinsDayItemView itemDay4;
		public DailyCoinsDayItemView itemDay5;
		public DailyCoinsDayItemView itemDay6;
		public GameObject rays;
		public GameObject colliderProtector;
		public GameObject acceptButton;
		public TopBarView topbar;
		public UISprite avatars;

		public UILabel titleText;

		public UILabel firstText;

		public UILabel secondText;

		public GameObject iconVip;

		public ParticleSystem particles;

		public GameObject parentPanel;

		private List<DailyCoinsDayItemView> items;

		private const string avatarsName = "chips-avatars-";

		// Called by binder
		public void Init() {
			// Parks the panel at y 9999, out of view, with the accept button and collider
			// protector off until Render brings it in.
			MySprite.setY(this.gameObject, 9999);
			MySprite.SetActive(this.acceptButton, false);
			MySprite.SetActive(this.colliderProtector, false);
			// check if it can be seen
			if (this.session.Player.HasVipBonus && !this.session.Player.HasLoginBonus && !this.dailyCoinsFlag.IsFlagVipActive()) {
				MyTimer.Defer (delegate () {
					this.Render (this.session.Player.VipBonus);
				});
			}else {
				this.Hide();
			}
		}
		
		public void Accept() {
			this.RestoreTopBar ();
			this.HideAnimation ();
			this.panelLoader.EnableBackButton();
			// The gift opens on a 600 MyTimer delay after the hide animation starts.
			if (this.HasToOpenLoginMobileGift()) {
				MyTimer.setTimeout (delegate {
					this.OpenLoginMobileGift();
				}, 600);
			}
		}

		/// <summary>
		/// Returns false off mobile; otherwise asks whether the login_on_mobile gift is pending for
		/// the current zone.
		/// </summary>
		private bool HasToOpenLoginMobileGift() {
			if (!this.platformInfo.IsMobile()) {
				return false;
			}
			return this.userGiftRequestManager.IsGiftPending("login_on_mobile", sfsConfig.ZoneName());
		}

		private void OpenLoginMobileGift() {
			if (!this.platformInfo.IsMobile()) {
				return;
			}
			this.userGiftRequestManager.OpenGift("login_on_mobile", sfsConfig.ZoneName());
			// The good-news callback syncs the session player with the server.
			this.notificationPanelLauncher.GoodNews(Trans.Marketing.login_mobile_gift_opened_title,
			                                        Trans.Marketing.login_mobile_gift_opened_text,  delegate() {
				this.session.SyncServerSessionPlayer();
			});
		}
		
		
		public void HideAnimation() {
			MySprite.Deactivate(this.particles.gameObject);
			// Rays shrink to 0 over 0.5 s. At MyTimer delay 300 the panel tweens up to y 1000 over
			// 0.8 s, and only then is parentPanel deactivated. The blur is removed separately at
			// 500.
			LeanTween.scaleX (this.rays, 0f, 0.5f);
			LeanTween.scaleY (this.rays, 0f, 0.5f);
			MyTimer.setTimeout(delegate {
				LeanTween.moveLocalY(this.gameObject, 1000f, 0.8f).setEase(LeanTweenType.easeOutCubic).setOnComplete(delegate() {
					this.Hide();
				});
			}, 300);

			MyTimer.setTimeout (delegate {
				this.contextDispatcher.Dispatch("BLUR_OFF");
			}, 500);
		}
		
		private void Hide() {
			MySprite.SetActive(this.parentPanel, false);
		}

		private void RestoreTopBar() {
			int coin = this.session.Player.Coin.Amount;
			this.topbar.RenderCoinLabel(coin);
		}

		private void RenderAvatars(int loginBonus) {
			this.avatars.spriteName = avatarsName + loginBonus;
		}

		// Receive int from 1 to 6
		public void Render(int vipBonus) {
			// Back navigation stays disabled from here until Accept re-enables it.
			this.panelLoader.DisableBackButton();
			this.dailyCoinsFlag.ActivateVipFlag ();
			MySprite.Activate (this.parentPanel);
			MySprite.Activate (this.colliderProtector);
			// Only the upper end is capped, so 9 becomes 6. SetItems needs a value of at least 1.
			vipBonus = Math.Min (6, vipBonus);
			this.RenderAvatars (vipBonus);
			// This callback travels with the BLUR_ON event. The items, texts and entrance
			// animation run only when a listener invokes it.
			VoidCallback callback = delegate() {
				// The items list is built only here, so SetItems cannot run before this callback.
				this.items = new List<DailyCoinsDayItemView> {
					this.itemDay1,
					this.itemDay2,
					this.itemDay3,
					this.itemDay4,
					this.itemDay5,
					this.itemDay6,
				};
				this.SetItems (vipBonus);
				this.SetTextsAndIcon (vipBonus);
				MyTimer.setTimeout (delegate() {
					MySprite.setY (this.gameObject, 750f);
					this.StartAnimation ();
				}, 100);
			};

			MyTimer.setTimeout (delegate() {
				this.contextDispatcher.Dispatch ("BLUR_ON", callback);
			}, 300);
		}
		
		private void StartAnimation() {
			
			BasicDelegate action1 = delegate {
				MySprite.setScaleXY(this.rays, 0.1f, 0.1f);
				MySprite.SetActive(this.rays, true);
				LeanTween.scaleX (this.rays, 1f, 0.4f);
				LeanTween.scaleY (this.rays, 1f, 0.4f);
				MySprite.SetActive(this.acceptButton, true);
				MySprite.setScaleXY(this.acceptButton, 0.1f, 0.1f);
				LeanTween.scaleX (this.acceptButton, 1f, 0.4f);
				LeanTween.scaleY (this.acceptButton, 1f, 0.4f);

				System.Action rotation2 = null;
				// Ping-pong spin: rotate to 179.99, snap to -179.99, rotate back to 0, with each
				// leg taking 4 s.
				System.Action rotation1 = delegate {
					LeanTween.rotateZ(this.rays, 179.99f, 4f).setOnComplete(rotation2);
				};
				rotation2 = delegate {
					MySprite.setRotation(this.rays, -179.99f);
					LeanTween.rotateZ(this.rays, 0, 4f).setOnComplete(rotation1);
				};
				
				rotation1();
			};
			BasicDelegate action2 = delegate {
				MySprite.SetActive(this.particles.gameObject, true);
				this.fxManager.Play("Collecting Chips", 0.2f, true);
			};
			// The panel drops to y 0 with a bounce, after a 0.5 s delay and over 1 s. Rays and
			// accept button grow in at MyTimer delay 1200, and particles and the chips sound start
			// at 1800.
			LeanTween.moveLocalY(this.gameObject, 0f, 1f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f);
			MyTimer.setTimeout(action1, 1200);
			MyTimer.setTimeout(action2, 1800);
		}

		/// <summary>
		/// month selects today's item. Trace for 3: items 0 and 1 are set active, item 2 is today,
		/// and items 3 to 5 are inactive. When setting each item's bonus for days 1 to 6, premium
		/// takes precedence over VIP; a player who is neither gets no bonus call.
		/// </summary>
		private void SetItems(int month) {
			for (int index = 0; index < month - 1; index++) {
				this.items[index].SetActive();
			}

			this.items[month - 1].SetToday();

			for (int index = month; index < 6; index++) {
				this.items[index].SetInactive();
			}
			if (this.session.Player.IsPremium()) {
				for (int index = 0; index < 6; index++) {
					this.items[index].SetVipBonusPremium(index + 1);
				}
			}else if (this.session.Player.IsVip()) {
				for (int index = 0; index < 6; index++) {
					this.items[index].SetVipBonusVip(index + 1);
				}
			}
		}

		private void SetTextsAndIcon(int day) {
			// Only day 6 or later changes firstText. secondText depends on tier, with premium
			// checked first.
			if (day >= 6) {
				this.firstText.text = Trans.DailyCoins.COME_BACK_MONTH;
			}
			if (this.session.Player.IsPremium()) {
				this.secondText.text = Trans.DailyCoins.YOU_ARE_PREMIUM_MONTH_BONUS;
			} else if (this.session.Player.IsVip()) {
				this.secondText.text = Trans.DailyCoins.UPGRADE_TO_PREMIUM_MONTH_BONUS;
			}
		}
	}
}
