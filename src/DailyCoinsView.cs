/*
 * Daily login-bonus panel. Init parks it off-screen and hides it if the shown flag is already set.
 * Otherwise Init sets the flag in a deferred call and, when the player has a login bonus, defers
 * Render. Render caps the day at 6, dispatches BLUR_ON with a callback that styles the tiles and
 * texts, then drops the panel in with animations. Accept restores the top-bar coins, animates the
 * panel away and, after 600 ms, opens at most one follow-up panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
	public class DailyCoinsView : View
	{
		/// <summary>
		/// The six day tiles in order; Render packs them into items, so index i is day i + 1.
		/// </summary>
		public GameObject itemDay1;
		public GameObject itemDay2;
		public GameObject itemDay3;
		public GameObject itemDay4;
		public GameObject itemDay5;
		public GameObject itemDay6;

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

	    public GameObject MakeVipRow;

	    public UISprite background;

        public VipBonusView vipBonusView;
		public SlotsFreeCoinsView SlotsFreeCoinsView;

		/// <summary>
		/// Built inside Render's blur callback, so SetItems only runs after the list exists.
		/// </summary>
		private List<GameObject> items;

		/// <summary>
		/// The capped day is appended to this name; for example, day 4 gives "chips-avatars-4".
		/// </summary>
		private const string avatarsName = "chips-avatars-";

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
		public IPlatformInfo platformInfo { get; set; }

		[Inject]
		public IUserGiftRequestManager userGiftRequestManager { get; set; }

		[Inject]
		public ISFSConfig sfsConfig { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		public DailyCoinsView ()
		{ }

		public void Init() {
			// Moves the panel far out of view first, so it stays invisible while hidden or while
			// waiting for Render's animation to bring it in.
			MySprite.setY(this.gameObject, 9999f);

			MySprite.SetActive(acceptButton, false);
			MySprite.SetActive(colliderProtector, false);

			// Once the flag is set, every later Init just hides the parent panel.
			if(dailyCoinsFlag.IsFlagActive()) {
				Hide();
				return;
			}

			MySprite.SetActive(colliderProtector, true);

            if(platformInfo.IsIos()) {
                MySprite.Deactivate(MakeVipRow);
            }

			/// Primero ponemos el affag de activo
			MyTimer.Defer(delegate {
				// Setting the flag stops OnHomeStartCommand from treating the login bonus as
				// pending; its dailyCoinActive requires the flag to be off.
				dailyCoinsFlag.ActivateFlag();
			});

			// Without a login bonus the panel is hidden, but the deferred call above still sets
			// the flag.
			if(session.Player.HasLoginBonus) {

			    MyTimer.Defer(delegate {
				    Render(session.Player.LoginBonus);
                });

			} else {
				/// No tiene daily coins para mostrar
				/// Tan solo se desactiva el afg de activo
				Hide();
			}
		}

		/// <summary>
		/// Restores the top bar, starts the exit animation and re-enables the back button that
		/// Render disabled.
		/// </summary>
		public void Accept() {
			RestoreTopBar();

			HideAnimation ();

			panelLoader.EnableBackButton ();

			// Only the first matching follow-up runs, 600 ms later. The VIP bonus comes before
			// slots free coins, which come before the mobile login gift.
			if (session.Player.HasVipBonus) {
				MyTimer.setTimeout (delegate {
					vipBonusView.Render(session.Player.VipBonus);
				}, 600);
			} else if (dailyCoinsFlag.IsSlotsFreeCoinsActive ()) {
				MyTimer.setTimeout (delegate {
					SlotsFreeCoinsPanel ();
				}, 600);
			} else if (this.HasToOpenLoginMobileGift ()) {
				MyTimer.setTimeout (delegate {
					OpenLoginMobileGift ();
				}, 600);
			}
		}

		/// <summary>
		/// On mobile only, asks the gift manager whether the "login_on_mobile" gift is pending for
		/// the current zone.
		/// </summary>
		private Boolean HasToOpenLoginMobileGift() {
			if (!platformInfo.IsMobile()) {
				return false;
			}

			return userGiftRequestManager.IsGiftPending("login_on_mobile", sfsConfig.ZoneName());
		}

		private void SlotsFreeCoinsPanel() {
			SlotsFreeCoinsView.LoadAssetsAndShow ();
		}

		private void OpenLoginMobileGift() {
			if (!platformInfo.IsMobile()) {
				return;
			}

			// Opens the gift, then shows a good-news notice whose callback resyncs the session
			// player.
			userGiftRequestManager.OpenGift("login_on_mobile", sfsConfig.ZoneName());

			notificationPanelLauncher.GoodNews(
				Trans.Marketing.login_mobile_gift_opened_title,
				Trans.Marketing.login_mobile_gift_opened_text,
				delegate {
					session.SyncServerSessionPlayer();
				}
			);
		}

		/// <summary>
		/// Turns off the particles and shrinks the rays over 0.5 s. After 300 ms the panel slides
		/// to y 1000 over 0.8 s, and when the slide finishes the parent panel is deactivated. The
		/// blur is removed at 500 ms.
		/// </summary>
		public void HideAnimation() {
			MySprite.SetActive(particles.gameObject, false);
			LeanTween.scaleX(rays, 0, 0.5f);
			LeanTween.scaleY(rays, 0, 0.5f);

			MyTimer.setTimeout(delegate {
				LeanTween.moveLocalY(this.gameObject, 1000f, 0.8f).setEase(LeanTweenType.easeOutCubic).setOnComplete(delegate{
					Hide();
				});
			}, 300);

			MyTimer.setTimeout(delegate {
				contextDispatcher.Dispatch("BLUR_OFF");
			}, 500);
		}

		/// <summary>
		/// Hides by deactivating parentPanel, not this view's own object.
		/// </summary>
		private void Hide() {
			MySprite.SetActive(parentPanel, false);
		}

		private void RestoreTopBar() {
			// Shows the session's current coin amount in the top bar.
			int coins = session.Player.Coin.Amount;
			topbar.RenderCoinLabel(coins);
		}

		private void RenderAvatars(int loginBonus) {
			avatars.spriteName = avatarsName + loginBonus.ToString();
		}

		private void Render(int loginBonus) {

            // iOS layout: the VIP row is removed, and the background and accept button are resized
            // and moved to fill the gap.
            if(platformInfo.IsIos()) {
                MySprite.Deactivate(MakeVipRow);
                background.height = 434;
                MySprite.setY(background, 76f);
                MySprite.setY(acceptButton, -223f);
            }

			// The back button stays disabled until Accept re-enables it.
			panelLoader.DisableBackButton();

			// Solo se muestran los datos de los 6 primeros días
			loginBonus = Math.Min(6, loginBonus);

			// With the cap applied above, a login bonus of 9 renders as day 6, with the sprite
			// "chips-avatars-6".
			RenderAvatars(loginBonus);

			// Passed as the BLUR_ON event payload; the tiles, the texts and the entrance animation
			// are set up only when this callback is invoked.
			VoidCallback callback = delegate {					
				items = new List<GameObject>() {
					itemDay1, itemDay2, itemDay3, itemDay4, itemDay5, itemDay6
				};

				SetItems(loginBonus);

				SetTextsAndIcon(loginBonus);
				
				// After 100 ms the panel is placed at y 750, and StartAnimation then moves it down
				// to 0.
				MyTimer.setTimeout(delegate {
					MySprite.setY(this.gameObject, 750f);
					StartAnimation();
				}, 100);
			};

			// The blur request is dispatched 300 ms after Render starts.
			MyTimer.setTimeout(delegate {
				contextDispatcher.Dispatch("BLUR_ON", callback);
			}, 300);
		}

		/// <summary>
		/// Timeline: after a 0.5 s delay, the panel bounces to y 0 over 1 s. At 1200 ms the rays
		/// and the accept button scale up from 0.1 to 1 over 0.4 s, and the rays start spinning. At
		/// 1800 ms the particles and the "Collecting Chips" effect start.
		/// </summary>
		private void StartAnimation() {
            BasicDelegate lambda = delegate {
                MySprite.setScaleXY(rays, 0.1f, 0.1f);

                MySprite.SetActive(rays, true);

                LeanTween.scaleX(rays, 1f, 0.4f);
                LeanTween.scaleY(rays, 1f, 0.4f);

                MySprite.SetActive(acceptButton, true);

                MySprite.setScaleXY(acceptButton, 0.1f, 0.1f);

                LeanTween.scaleX(acceptButton, 1f, 0.4f);
                LeanTween.scaleY(acceptButton, 1f, 0.4f);

                // rotation2 gets a placeholder first so rotation1 can capture the variable. It is
                // reassigned before rotation1 runs, so the closure sees the real body. Together
                // they loop forever: rotate to 179.99, jump to -179.99, rotate back to 0, and
                // repeat.
                Action rotation2 = delegate {
                    return;
                };

                Action rotation1 = delegate {
                    LeanTween.rotateZ(rays, 179.99f, 4).setOnComplete(rotation2);
                };

                rotation2 = delegate {
                    MySprite.setRotation(rays, -179.99f);
                    LeanTween.rotateZ(rays, 0, 4).setOnComplete(rotation1);
                };

                rotation1();
            };

            BasicDelegate lambda2 = delegate {
                MySprite.SetActive(particles.gameObject, true);

                fxManager.Play("Collecting Chips", 0.2f);
            };

            LeanTween.moveLocalY(this.gameObject, 0f, 1f).setEase(LeanTweenType.easeOutBounce).setDelay(.5f);
            MyTimer.setTimeout (lambda, 1200);
            MyTimer.setTimeout (lambda2, 1800);
        }

		/// <summary>
		/// day is the capped value from 1 to 6. Earlier tiles are marked past, tile day - 1 is
		/// marked today, and the rest are marked future. For example, day 3 marks tiles 0 and 1
		/// past, tile 2 today and tiles 3 to 5 future. Outside iOS, premium and VIP players then
		/// get their own amounts on all six tiles.
		/// </summary>
		private void SetItems(int day) {
			/// Los días anteriores
			for(int i = 0; i < day - 1; i++) {
				items[i].GetComponent<DailyCoinsDayItemView>().SetActive();
			}

			/// Hoy
			items[day - 1].GetComponent<DailyCoinsDayItemView>().SetToday();

			/// El resto de días
			for(int i = day; i < 6; i++) {
				items[i].GetComponent<DailyCoinsDayItemView>().SetInactive();
			}

            // On iOS the amounts are left as they were, so only the state styling changes.
            if (platformInfo.IsIos()) {
                return;
            }

			// Premium is checked before VIP, so a player who reports both gets the premium
			// amounts.
			if(session.Player.IsPremium()) {
				for(int i = 0; i < 6; i++) {
					items[i].GetComponent<DailyCoinsDayItemView>().SetPremium(i + 1);
				}
			}
			else if (session.Player.IsVip()){
				for(int i = 0; i < 6; i++) {
					items[i].GetComponent<DailyCoinsDayItemView>().SetVip(i + 1);
				}
			}
		}

		/// <summary>
		/// The first text changes only on the capped day 6. Outside iOS, the second text changes
		/// for premium and VIP players.
		/// </summary>
		private void SetTextsAndIcon(int day) {
			/// En caso de que día sea mayor a 6, se cambian los textos
			if (day >= 6){
				firstText.text = Trans.DailyCoins.COME_BACK_2;
			}

            if (platformInfo.IsIos()) {
                return;
            }

			if (session.Player.IsPremium()) {
				secondText.text = Trans.DailyCoins.YOU_ARE_PREMIUM;
			}
			else if (session.Player.IsVip()) {
				secondText.text = Trans.DailyCoins.UPGRADE_TO_PREMIUM;
			}
		}
	}
}
