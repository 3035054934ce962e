using System.Linq;
using CoreNS;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Game.Tests.GameRun;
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

		/// <summary>
		/// The weight is level x max(2.5, matches^(1/3) x sqrt(login days)) / (payments + 1); the
		/// first ad of a session shows at once above 50 (here 1 match, 1 login day: level 21 and
		/// up). Subscribers see none, except under the game's test name p100.
		/// </summary>
		[Theory]
		[InlineData(51400, "Ana", false, 0, false)]
		[InlineData(57900, "Ana", false, 0, true)]
		[InlineData(90000, "Ana", false, 1, false)]
		[InlineData(90000, "Ana", true, 0, false)]
		[InlineData(2100, "p100", true, 0, true)]
		public void TheAdsWeightDecidesWhetherHomeShowsTheAd(int score, string name, bool vip, int payments, bool shown)
		{
			using (GameRun run = Home(replies =>
			{
				Player(replies)["scores"][0]["amount"] = score;
				Player(replies)["username"] = name;
				Player(replies)["vipStatus"]["vipEnable"] = vip;
				replies["Uadts"][0]["params"]["realPaymentsInThreeMonths"] = payments;
			}))
			{
				run.Step(120);
				Assert.Equal(shown ? 1 : 0, run.Get<IAdsManager>().CountAdsShown());
			}
		}

		/// <summary>
		/// The calendar's amounts: a regular player keeps the ones the cells show (500 to 750),
		/// a VIP gets 1500 up by 150 and a premium player 3000 up by 300.
		/// </summary>
		[Theory]
		[InlineData(false, false, "500 550 600 650 700 750")]
		[InlineData(true, false, "1.500 1.650 1.800 1.950 2.100 2.250")]
		[InlineData(true, true, "3.000 3.300 3.600 3.900 4.200 4.500")]
		public void TheDailyBonusAmountsFollowThePlayersTier(bool vip, bool premium, string amounts)
		{
			using (GameRun run = Home(replies =>
			{
				Login(replies)["hasLoginBonus"] = true;
				Login(replies)["loginBonus"] = 4;
				Player(replies)["vipStatus"]["vipEnable"] = vip;
				Player(replies)["vipStatus"]["premiumEnable"] = premium;
			}))
			{
				run.StepUntil(() => Shown("HomeStrange/HomeView/Daily Coins/acceptButton"), 300);
				DailyCoinsView daily = run.View<DailyCoinsView>("HomeStrange/HomeView/Daily Coins");
				GameObject[] days = { daily.itemDay1, daily.itemDay2, daily.itemDay3, daily.itemDay4, daily.itemDay5, daily.itemDay6 };
				Assert.Equal(amounts, string.Join(" ", days.Select(day => day.GetComponent<DailyCoinsDayItemView>().valueText.text)));
			}
		}
	}
}
