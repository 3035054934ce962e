/*
 * Drives the shop and bonus flows from Home's clicks. Each test starts with ShopSteps.Home, after
 * editing the server's replies where a case needs it, then calls view methods as clicks do and
 * steps frames until the coins, the owned items or a panel change. It then checks both the
 * client's state and the commands the server received, in their order. The VIP and chips tests
 * click once before PayNextPurchaseForTest has armed a payment for the product and once after, so
 * the unpaid click must change nothing.
 */
using System;
using System.IO;
using System.Linq;
using CoreNS;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Game.Tests.GameRun;
using static Game.Tests.ShopSteps;

namespace Game.Tests
{
	/// <summary>
	/// Coins and shop jobs, from Home's clicks: the stores bought with coins, VIP and chips for real
	/// money (paid only when the test pays), the daily and VIP bonus, free coins, the ad and the
	/// VIP upsell, and the rating prompt.
	/// </summary>
	public class ShopTests
	{
		[Fact]
		public void ADesignBoughtWithCoinsIsOwnedActiveAndSent()
		{
			using (GameRun run = Home())
			{
				run.OpenStore(shop => shop.ShowBuyDesign());
				run.Wait<DesignItemView>(Designs + "1").BuyDesign();
				// The start balance is 100000, so 95000 means the stone design cost 5000; the wait
				// ends when the session shows the deduction.
				run.StepUntil(() => run.Coins() == 95000);
				// Two more frames let the requests that follow the purchase go out before the sent
				// commands are compared.
				run.Step(2);

				IDesign stone = run.Get<IDesignManager>().FindByName("stone");
				Assert.True(stone.IsBuyed());
				Assert.Same(stone, run.Get<IDesignManager>().GetActiveDesign());
				// From the purchase on, exactly Cr, then Par, then $uservars are sent, and nothing
				// after them.
				Assert.Equal(new[] { "Cr", "Par", "$uservars" }, run.Received().SkipWhile(c => c != "Cr").ToArray());
				// The product key is built as family|category|name.
				Assert.Equal("{\"a\":[\"game_family|design|stone\"]}", run.Server.Requests.Single(r => r.Command == "Cr").Params);
				Assert.Equal("{\"D\":\"stone\"}", run.Server.Requests.Last().Params);
				// A shown selectedButton marks the item as the active one in the grid.
				Assert.True(Shown(Designs + "1/selectedButton"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void APhraseSetBoughtWithCoinsIsOwnedAndActive()
		{
			using (GameRun run = Home())
			{
				run.OpenStore(shop => shop.ShowBuyChat());
				run.Wait<PhraseItemView>(Phrases + "1").BuyPhrase();
				run.StepUntil(() => run.Coins() == 95000);
				run.Step(2);

				// Set index 1 is the one behind grid row Phrase 1, whose key is set_1.
				IPhraseSet set = run.Get<IPhraseManager>().FindAllSets()[1];
				Assert.True(set.IsBuyed());
				Assert.True(set.IsActived());
				Assert.Contains("game_family|phrase|set_1", run.Server.Requests.Last(r => r.Command == "Par").Params);
				Assert.True(Shown(Phrases + "1/selectedButton"));
			}
		}

		[Fact]
		public void OwnedItemsAreActivatedAndSwitchedOffWithParAndThePhrasesSortedWithSpr()
		{
			// The login's products already hold one stone design and one set_1 phrase set, so both
			// panels offer activation instead of a purchase.
			using (GameRun run = Home(replies => Login(replies)["products"] = "[{\"name\":\"game_family\",\"categories\":["
				+ "{\"name\":\"design\",\"products\":[{\"name\":\"stone\",\"stock\":1}]},"
				+ "{\"name\":\"phrase\",\"products\":[{\"name\":\"set_1\",\"stock\":1}]}]}]"))
			{
				run.OpenStore(shop => shop.ShowBuyDesign());
				run.Wait<DesignItemView>(Designs + "1").ActivateDesign();
				run.Step(2);
				Assert.Equal("stone", run.Get<IDesignManager>().GetActiveDesign().Name);
				Assert.Contains("game_family|design|stone", run.Server.Requests.Last(r => r.Command == "Par").Params);
				// Activating an owned design still sends it as the D user variable, as a purchase
				// does.
				Assert.Equal("{\"D\":\"stone\"}", run.Server.Requests.Last().Params);
				// Returns to Shop Home through the panel's own back button, after the 40 frames
				// that GoBack waits.
				run.GoBack(() => run.View<BackButtonView>(Shop + "Design Shop Panel/Back").Back(null));

				run.Wait<ShopHomeView>(Shop + "Shop Home Panel").ShowBuyChat();
				run.Wait<PhraseItemView>(Phrases + "1").ActivatePhrase();
				run.Step(2);
				Assert.Contains("set_1", run.Server.Requests.Last(r => r.Command == "Par").Params);
				run.View<PhraseItemView>(Phrases + "1").DeactivatePhrase();
				run.Step(2);
				// After switching off, the latest Par no longer names set_1.
				Assert.DoesNotContain("set_1", run.Server.Requests.Last(r => r.Command == "Par").Params);
				Assert.False(run.Get<IPhraseManager>().FindAllSets()[1].IsActived());

				run.View<PhrasePanelView>(Shop + "Chat Shop Panel").ShowSortPhrases();
				// Sort row 3 is switched off; Spr carries the phrase's entry as JSON inside a
				// string, hence the escaped quotes, naming set_0_4 with a 0.
				run.Wait<PhraseSortItemView>(Shop + "Phrase Sort Panel/Scroll/Grid/Phrase Sort 3").DeactivatePhrase();
				run.StepUntil(() => run.Received().Contains("Spr"), 90);
				Assert.Contains("{\\\"n\\\":\\\"set_0_4\\\",\\\"a\\\":0}", run.Server.Requests.Last().Params);
				// The session's sorted phrase at index 3, the row clicked, is now inactive.
				Assert.False(run.Get<ISession>().SortedPhrases[3].IsActive());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void VipIsBoughtOnlyWhenPaidAndThenComesThroughVBsuxAndTheSyncedPlayer()
		{
			using (GameRun run = Home(replies =>
			{
				// AndPr is given the two replies AndPx and VBsux, and SyncPr's player data is
				// edited to carry vipEnable true.
				replies["AndPr"] = JArray.Parse("[{\"cmd\": \"AndPx\", \"params\": \"$params\"}, {\"cmd\": \"VBsux\", \"params\": {\"A\": 1, \"B\": true, \"C\": false}}]");
				replies["SyncPr"][0]["params"]["A"]["$json"]["vipStatus"]["vipEnable"] = true;
			}))
			{
				run.View<HomeView>("HomeStrange/HomeView").ShowVIPFeatures();
				VipPanelView vip = run.Wait<VipPanelView>(Shop + "Vip Shop Panel");
				// No payment is armed yet, so both clicks send no AndPr, leave the player without
				// VIP and keep the buy header shown.
				vip.BuyVIP();
				vip.BuyPremium();
				run.Step(10);
				Assert.DoesNotContain("AndPr", run.Received());
				Assert.False(run.Get<ISession>().Player.IsVip());
				Assert.True(Shown(Shop + "Vip Shop Panel/headerBuyVIP"));

				// Arms a payment for the VIP product only, so the next VIP click completes.
				StandInStore.PayNextPurchaseForTest(RealProductTypes.VIP_SUBSCRIPTION);
				vip.BuyVIP();
				run.StepUntil(() => run.Get<ISession>().Player.IsVip(), 60);
				run.Step(2);

				// From the paid purchase on, AndPr is followed by SyncPr and by nothing else.
				Assert.Equal(new[] { "AndPr", "SyncPr" }, run.Received().SkipWhile(c => c != "AndPr").ToArray());
				Assert.Contains("\"a\":\"vip_subscription\"", run.Server.Requests.Single(r => r.Command == "AndPr").Params);
				Assert.False(run.Get<ISession>().Player.IsPremium());
				Assert.False(Shown(Shop + "Vip Shop Panel/headerBuyVIP"));
				// With VIP but not premium, the panel hides the VIP header and shows the premium
				// one.
				Assert.True(Shown(Shop + "Vip Shop Panel/headerBuyPremium"));
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void ChipsListTheLoginsCoinPacksAndAreBoughtOnlyWhenPaid()
		{
			using (GameRun run = Home())
			{
				run.View<HomeView>("HomeStrange/HomeView").ShowChipsShop();
				ChipPanelView chips = run.Wait<ChipPanelView>(Shop + "Chip Shop Panel");
				// The six prices are compared in grid order as two-decimal text.
				Assert.Equal(new[] { 0.99f, 2.99f, 4.99f, 9.99f, 19.99f, 49.99f }.Select(price => price.ToString("0.00")), chips.priceLabels.Select(label => label.text));
				chips.BuyCoins100K();
				run.Step(10);
				Assert.DoesNotContain("AndPr", run.Received());
				// The unpaid click leaves the balance at 100000.
				Assert.Equal(100000, run.Coins());

				StandInStore.PayNextPurchaseForTest(RealProductTypes.COIN_100_K);
				chips.BuyCoins100K();
				// The paid 100K pack adds exactly 100000 coins, so the balance reaches 200000.
				run.StepUntil(() => run.Coins() == 200000, 60);

				Assert.Contains("\"a\":\"coin_100k\"", run.Server.Requests.Single(r => r.Command == "AndPr").Params);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void TheDailyBonusShowsItsDayAndItsAcceptBringsTheVipBonus()
		{
			using (GameRun run = Home(replies =>
			{
				Login(replies)["hasLoginBonus"] = true;
				// loginBonus 2 makes day 2 today, so day 1 shows as past and day 3 as ahead;
				// vipBonus 3 makes day 3 today in the VIP calendar.
				Login(replies)["loginBonus"] = 2;
				Login(replies)["hasVipBonus"] = true;
				Login(replies)["vipBonus"] = 3;
				Player(replies)["vipStatus"]["vipEnable"] = true;
			}))
			{
				DailyCoinsView daily = run.Wait<DailyCoinsView>("HomeStrange/HomeView/Daily Coins");
				run.StepUntil(() => Shown("HomeStrange/HomeView/Daily Coins/acceptButton"), 300);
				Assert.True(run.Get<DailyCoinsFlag>().IsFlagActive());
				Assert.Equal("chips-day-past", daily.itemDay1.GetComponent<UISprite>().spriteName);
				Assert.Equal("chips-day-today", daily.itemDay2.GetComponent<UISprite>().spriteName);
				Assert.Equal("chips-day", daily.itemDay3.GetComponent<UISprite>().spriteName);

				daily.Accept();
				VipBonusView bonus = run.Wait<VipBonusView>("HomeStrange/HomeView/Vip Bonus");
				// The top bar reads the starting 100000 coins, with a dot as the thousands
				// separator, once the VIP bonus panel is up.
				Assert.Equal("100.000", daily.topbar.coinLabel.text);
				Assert.True(run.Get<DailyCoinsFlag>().IsFlagVipActive());
				run.StepUntil(() => Shown("HomeStrange/HomeView/Vip Bonus/acceptButton"), 300);
				// The VIP bonus panel takes the place of the daily panel instead of opening over
				// it.
				Assert.False(Shown("HomeStrange/HomeView/Daily Coins"));
				Assert.Equal("chips-day-today", bonus.itemDay3.GetComponent<UISprite>().spriteName);
				Assert.Equal("24.000", bonus.itemDay3.valueText.text);
				bonus.Accept();
				run.StepUntil(() => !Shown("HomeStrange/HomeView/Vip Bonus"), 120);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AWatchedVideoIsRewardedWithSrwdvAndThePlayersNewCoins()
		{
			using (GameRun run = Home())
			{
				// Home's free-coins button shows the hidden panel.
				FreeCoinsView freeCoins = Host.Commands.Find("HomeStrange/HomeView").transform.Find("Free Coins").GetComponent<FreeCoinsView>();
				// transform.Find also returns inactive children, so the hidden panel is reached
				// before Show; after Show, View finds it active.
				freeCoins.Show();
				run.View<FreeCoinsView>("HomeStrange/HomeView/Free Coins").ShowVideo();
				// The video's reward is 500 coins: 100000 becomes 100500, and Srwdv is followed by
				// SyncPr alone.
				run.StepUntil(() => run.Coins() == 100500, 120);

				Assert.Equal(new[] { "Srwdv", "SyncPr" }, run.Received().SkipWhile(c => c != "Srwdv").ToArray());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void APendingMobileLoginGiftIsOpenedWithGoodNewsThatSyncsThePlayer()
		{
			// A single pending login_on_mobile gift is put into the login, and its notification
			// opens at Home.
			using (GameRun run = Home(replies => Login(replies)["userGifts"] = JArray.Parse("[{\"id\": \"g1\", \"name\": \"login_on_mobile\", \"status\": \"pending\", \"payload\": \"css\"}]")))
			{
				run.Wait<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				// Accepting the notification opens the gift by its id g1, and the sync that
				// follows brings the balance to 100500.
				run.StepUntil(() => run.Coins() == 100500, 30);

				Assert.Equal("{\"A\":\"g1\"}", run.Server.Requests.Single(r => r.Command == "Opgft").Params);
				Assert.Equal("SyncPr", run.Received().Last());
			}
		}

		[Fact]
		public void AFrequentPlayerGetsTheVipUpsellAfterTheThirdAdAndItLeadsToTheVipShop()
		{
			using (GameRun run = Home(replies => Player(replies)["username"] = "p100"))
			{
				// Visits 1 and 2 each show one more ad and no upsell; each pass goes Home, venues
				// and Home again, so the third arrival at Home brings the third ad.
				for (int visit = 1; visit < 3; visit++)
				{
					run.Step(120);
					// Comparing a tuple reports the ad count and the panel's state together when
					// either is wrong.
					Assert.Equal((visit, false), (run.Get<IAdsManager>().CountAdsShown(), Shown("HomeStrange/Home/Become Vip Panel")));
					ChessSteps.ToVenues(run);
					run.View<HomeButtonView>("CustomVenueStrange/Venues/Home Button").OnPressHome();
					run.StepToScene(SceneController.HOME_SCENE_NAME);
				}
				// The upsell panel appears on that third arrival, together with the third ad.
				BecomeVipView upsell = run.Wait<BecomeVipView>("HomeStrange/Home/Become Vip Panel");
				Assert.Equal(3, run.Get<IAdsManager>().CountAdsShown());
				upsell.BuyVip();
				run.Wait<VipPanelView>(Shop + "Vip Shop Panel");
				Assert.Contains("Uadts", run.Received());
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AWinnerOfLevelFiveGoingHomeIsAskedToRateAndALowRatingSendsTheOpinion()
		{
			// The L, IAr and G replies are copied from online.json into the shop replies so a
			// match can be played from the shop's player, and both userId fields are set to u1.
			JObject online = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "online.json")));
			using (GameRun run = Home(replies =>
			{
				Player(replies)["userId"] = "u1";
				replies["Uadts"][0]["params"]["userId"] = "u1";
				foreach (string key in new[] { "L", "IAr", "G" })
					replies[key] = online[key];
			}))
			using (new Opponent(run.Server.Port, "Bob"))
			{
				ChessSteps.PlayNow(run).Play("e2e4", "d2d4", "d1h5");
				// Up to 1200 frames for the match to end and its summary panel to show.
				run.StepUntil(() => Shown("GameStrange/Game/Match Summary Result Panel"), 1200);
				run.Wait<MatchSummaryResultView>("GameStrange/Game/Match Summary Result Panel").GoToHome();
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				RateAppView rate = run.Wait<RateAppView>("HomeStrange/HomeView/Rate App");
				// RoAn has been sent by the time the rating prompt is up.
				Assert.Contains("RoAn", run.Received());
				// Sending with no star chosen leaves the prompt open.
				rate.SendRate();
				Assert.True(Shown("HomeStrange/HomeView/Rate App"));
				// Clicking the second star, index 1, gives a low rating, so the next send asks for
				// a written opinion.
				AvatarSlotsSteps.Click(rate.stars[1].gameObject);
				rate.SendRate();
				rate.textarea.value = "More time";
				rate.SendBadOpinion();
				run.Step(2);

				// The last request is BRaop carrying the typed text, and the prompt has closed.
				Assert.Equal(("BRaop", "{\"A\":\"More time\"}"), (run.Server.Requests.Last().Command, run.Server.Requests.Last().Params));
				Assert.False(Shown("HomeStrange/HomeView/Rate App"));
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
