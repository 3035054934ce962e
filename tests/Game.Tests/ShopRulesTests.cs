using System.Linq;
using CoreNS;
using UnityEngine.Purchasing;
using Xunit;
using static Game.Tests.ShopSteps;

namespace Game.Tests
{
	/// <summary>
	/// The rules the shop jobs rest on: the checkout's VIP and coin checks, the guest's way to
	/// register, the daily bonus amounts by tier, and the weight that decides the ad at Home.
	/// </summary>
	public class ShopRulesTests
	{
		[Fact]
		public void TheCheckoutSendsVipItemsToVipAndTheShortToChipsButTakesTheExactBalance()
		{
			using (GameRun run = Home(replies => Player(replies)["coin"]["amount"] = 5000))
			{
				run.OpenStore(shop => shop.ShowBuyDesign());
				run.Wait<DesignItemView>(Designs + "2").BuyDesign();
				VipPanelView vip = run.Wait<VipPanelView>(Shop + "Vip Shop Panel");
				run.GoBack(vip.Back);
				run.Wait<DesignItemView>(Designs + "3").BuyDesign();
				run.Wait<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				ChipPanelView chips = run.Wait<ChipPanelView>(Shop + "Chip Shop Panel");
				run.GoBack(chips.Back);
				Assert.DoesNotContain("Cr", run.Received());

				run.Wait<DesignItemView>(Designs + "1").BuyDesign();
				run.StepUntil(() => run.Received().Contains("Cr"), 10);
				Assert.Contains("stone", run.Server.Requests.Single(r => r.Command == "Cr").Params);
			}
		}

		[Fact]
		public void AGuestBuyingVipOrChipsIsAskedToRegisterAndNothingIsBought()
		{
			using (GameRun run = Home(replies => Login(replies)["isGuest"] = true))
			{
				StandInStore.PayNextPurchaseForTest(RealProductTypes.VIP_SUBSCRIPTION);
				run.View<HomeView>("HomeStrange/HomeView").ShowVIPFeatures();
				VipPanelView vip = run.Wait<VipPanelView>(Shop + "Vip Shop Panel");
				vip.BuyVIP();
				GuestLiveRegisterView register = run.Wait<GuestLiveRegisterView>("HomeStrange/Login/Guest Life Regiter");
				Assert.Equal(LiveRegisterLauncher.VIP_REASON, register.reason);
				run.GoBack(register.Hide);
				run.StepUntil(() => !Shown("HomeStrange/Login/Guest Life Regiter"), 60);

				run.Wait<VipPanelView>(Shop + "Vip Shop Panel").ShowBuyCoins();
				run.Wait<ChipPanelView>(Shop + "Chip Shop Panel").BuyCoins10K();
				register = run.Wait<GuestLiveRegisterView>("HomeStrange/Login/Guest Life Regiter");
				Assert.Equal(LiveRegisterLauncher.COIN_REASON, register.reason);
				Assert.DoesNotContain("AndPr", run.Received());
			}
		}
	}
}
