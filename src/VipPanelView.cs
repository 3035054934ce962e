/*
 * VIP shop panel that shows or hides platform-specific purchase sections, headers and footers
 * based on the session player's VIP, premium and iOS VIP status, and that starts subscription
 * payments. Init calls Render, and the mediator calls it again on session player events. Render
 * first hides the iOS subscription alert, so the alert appears only when the current status calls
 * for it. The purchase methods send non-iOS guests to registration, send iOS users to the iOS
 * subscription product, and otherwise build an Order from the matching real products for the
 * payment manager.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class VipPanelView : EventView {

			public const string RESOURCES_NAME = "Shop/Vip Shop Panel";
			public UILabel day1Text;
			public UILabel day7Text;
			public UILabel day10Text;
			public UILabel regularTitle;
			public UILabel iosTitle;
			public ExtraInfoVIPView extraInfoView;
			public GameObject footer;
			public GameObject footerVIP;
			public GameObject footerPremium;
			public GameObject footerPremiumText;
			public GameObject headerBuyVIP;
			public GameObject headerBuyIosVIP;
			public GameObject headerBuyPremium;
			public GameObject VIPIcon;
			public GameObject IosVipIcon;
			public GameObject premiumIcon;
			public UIScrollBar scrollBar;
			public GameObject androidWebContainer;
			public GameObject iosContainer;
			public GameObject iosAlertSubscription;
			public UIButton restoreApplePurchase;

			[Inject]
			public IPanelLoader panelLoader { get; set; }
			[Inject]
			public ISession session { get; set; }
			[Inject]
			public IPlatformInfo platformInfo { get; set; }
			[Inject]
			public IPaymentManager paymentManager { get; set; }
			[Inject]
			public LiveRegisterLauncher liveRegisterLauncher { get; set; }
			[Inject]
			public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

			/// <summary>
			/// Render runs first; the scroll bar is hidden only on mobile platforms.
			/// </summary>
			public void Init(){
					Render ();
					if (platformInfo.IsMobile ()) {
							HideScrollBar ();
					}
			}

			public void Render(){
					MySprite.Deactivate (iosAlertSubscription);
					if (platformInfo.IsIos ()) {
							// On iOS the restore-purchase button stays visible only for a
							// registered guest.
							if(!session.Player.IamRegisteredGuest ()){
								MySprite.Deactivate (restoreApplePurchase.gameObject);
							}
							MySprite.Deactivate (androidWebContainer);
							MySprite.Activate (iosContainer);
							MySprite.Deactivate (regularTitle);
							// An iOS player who has VIP or premium but not iOS VIP sees the
							// subscription alert instead of the iOS purchase container.
							if (session.Player.IsVip () || session.Player.IsPremium ()) {
									if (!session.Player.IsIosVip ()) {
											MySprite.Activate (iosAlertSubscription);
											MySprite.Deactivate (iosContainer);
									}
							}
					} else {
							MySprite.Deactivate (restoreApplePurchase.gameObject);
							MySprite.Activate (androidWebContainer);
							MySprite.Deactivate (iosContainer);
							MySprite.Deactivate (iosTitle);
							// On other platforms, an iOS VIP player sees the alert and neither
							// purchase container.
							if (session.Player.IsIosVip ()) {
									MySprite.Deactivate (androidWebContainer);
									MySprite.Deactivate (iosContainer);
									MySprite.Deactivate (iosTitle);
									MySprite.Activate (iosAlertSubscription);
							}
					}
					RenderHistoryDays ();
					RenderFooter ();
					RenderHeader ();
			}

			public void BuyVIP(){
					// Guests of any kind go to live registration first when not on iOS; on iOS
					// both BuyVIP and BuyPremium end up buying the iOS VIP product.
					if (session.Player.IamAnyKindGuest () && !platformInfo.IsIos()) {
							liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.VIP_REASON);
							return;
					}
					if (platformInfo.IsIos ()) {
							BuyIosVip ();
							return;
					}
					IOrder order = new Order (paymentManager.FindRealProductsByName (RealProductTypes.VIP_SUBSCRIPTION));
					paymentManager.InitPayment (order);
			}

			public void BuyPremium(){
					if (session.Player.IamAnyKindGuest () && !platformInfo.IsIos()) {
							liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.VIP_REASON);
							return;
					}
					if (platformInfo.IsIos ()) {
							BuyIosVip ();
							return;
					}
					IOrder order = new Order (paymentManager.FindRealProductsByName (RealProductTypes.PREMIUM_SUBSCRIPTION));
					paymentManager.InitPayment (order);
			}

			public void BuyIosVip(){
					// Off iOS, this leads either to registration or to BuyVIP, whose non-iOS path
					// places the order itself, so the two redirects cannot loop.
					if (session.Player.IamAnyKindGuest () && !platformInfo.IsIos()) {
							liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.VIP_REASON);
							return;
					}
					if (!platformInfo.IsIos ()) {
							BuyVIP ();
							return;
					}
					IOrder order = new Order (paymentManager.FindRealProductsByName (RealProductTypes.IOS_VIP_SUBSCRIPTION));
					paymentManager.InitPayment (order);
			}

			public void RestoreApplePurchase(){
			}

			public void ShowBuyCoins(){
					// Opens the chip shop panel through the panel loader, using its resource path.
					DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel("Shop/Chip Shop Panel");
					panelLoader.Go (loaderModel);
			}

			public void Back(){
					panelLoader.Back ();
			}

			public void SeePrivayPolicy(){
					// Opens the privacy policy URL only on mobile; on other platforms the call
					// does nothing.
					if(platformInfo.IsMobile()){
							Application.OpenURL(Trans.Settings.UrlPrivacyPolicy);
					}
			}

			public void SeeTermsAndConditions(){
					if(platformInfo.IsMobile()){
							Application.OpenURL(Trans.Settings.UrlTermsAndConditions);
					}
			}

			private void RenderHistoryDays(){
					// Uses the singular day word for 1 and the plural for 7 and 10.
					day1Text.text = "1 " + Trans.VIP_Shop.day;
					day7Text.text = "7 " + Trans.VIP_Shop.days;
					day10Text.text = "10 " + Trans.VIP_Shop.days;
			}

			private void RenderFooter(){
					// Premium players see only the premium footer text, with both buy footers
					// hidden; VIP players lose the VIP footer, and the premium footer moves to x
					// 0.
					if (session.Player.IsPremium ()) {
							MySprite.Activate(footerPremiumText);
							MySprite.Deactivate(footerVIP);;
							MySprite.Deactivate(footerPremium);;
					} else if (session.Player.IsVip ()) {
							MySprite.Deactivate(footerVIP);
							MySprite.setX(footerPremium, 0);
					}
			}

			private void RenderHeader(){
					// For each tier the player owns, its icon moves to the position of that tier's
					// buy header and the header is hidden; premium moves both the VIP and the
					// premium icons.
					MySprite.Deactivate (IosVipIcon);
					if (session.Player.IsPremium ()) {
							MySprite.setXY (VIPIcon, MySprite.getXY (headerBuyVIP));
							MySprite.setXY (premiumIcon, MySprite.getXY (headerBuyPremium));
							MySprite.Deactivate(headerBuyVIP);;
							MySprite.Deactivate(headerBuyPremium);;
					} else if (session.Player.IsVip ()) {
							MySprite.setXY (VIPIcon, MySprite.getXY (headerBuyVIP));
							MySprite.Deactivate(headerBuyVIP);;
					}
					// The iOS VIP icon, hidden at the top of this method, is shown only for iOS
					// VIP players.
					if(session.Player.IsIosVip()){
							MySprite.Activate(IosVipIcon);
							MySprite.setXY (IosVipIcon, MySprite.getXY (headerBuyIosVIP));
							MySprite.Deactivate(headerBuyIosVIP);;
					}
			}

			private void HideScrollBar(){
					MySprite.Deactivate (scrollBar.gameObject);
			}

	}
}
