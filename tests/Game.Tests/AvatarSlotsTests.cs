/*
 * Tests that drive the avatar editor, Super Slots, mini-slots, the collectibles book and the Home
 * links through the views' own methods, advancing the game with GameRun steps. Each test then
 * checks what the run recorded: commands the server received, exact request parameters, the
 * session's coin balance, the loaded scene and any exceptions caught. Every test owns a GameRun
 * inside a using block, so it is disposed even when an assertion fails. EnterAvatarometer,
 * SelectHair and Spin hold the clicks that several tests repeat, and each must run after the run
 * has reached the scene it clicks in.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CoreNS;
using Newtonsoft.Json.Linq;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The avatar and slots jobs, clicked: the avatar editor, Super Slots, mini-slots, the
	/// collectibles book, more games and the rules (slots.json: Ana, a full player with 4000 coins).
	/// </summary>
	public class AvatarSlotsTests
	{
		/// <summary>
		/// Root object of the avatar editor scene; every editor path below is appended to it before
		/// Host.Commands.Find or run.View looks it up.
		/// </summary>
		const string Avatarometer = "AvatarometerStrange/";

		/// <summary>
		/// Goes from Home into the editor and waits until no Selected Items Panel is found. It then
		/// selects the hair category, so SelectHair's tiles are hair items, and returns the
		/// configurator from the scene's injection binder so tests can read the avatar directly.
		/// </summary>
		static IAvatarConfigurator EnterAvatarometer(GameRun run)
		{
			run.View<HomeView>("HomeStrange/HomeView").GoToAvatarometer();
			run.StepToScene(SceneController.AVATAROMETER_SCENE_NAME);
			run.StepUntil(() => Host.Commands.Find(Avatarometer + "Selected Items Panel") == null);
			run.View<OffsetScrollCategoryView>(Avatarometer + "Categories/hair").onSelect();
			return run.Context<AvatarometerStrange>().injectionBinder.GetInstance<IAvatarConfigurator>();
		}

		/// <summary>
		/// The tile number picks the "Scroll Product View N" object, whose item depends on the
		/// category selected last.
		/// </summary>
		static void SelectHair(GameRun run, int tile)
		{
			run.View<OffsetScrollItemView>(Avatarometer + "Selected Items Panel/Items/Scroll Product View " + tile).SelectItem();
		}

		[Fact]
		public void TheAvatarEditorChangesTheHairAndItsColourSavesThemAsArAndExitsHome()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				IAvatarConfigurator avatar = EnterAvatarometer(run);
				// Entering the editor alone must already have sent VrtSt to the server.
				Assert.Contains("VrtSt", run.Received());

				// The colour is picked before the hair tile, and the assertions below then check
				// both the colour and the hair.
				run.View<AvatarConfiguratorView>(Avatarometer + "Configurator").ShowSelectColor();
				run.View<OffsetScrollColorView>(Avatarometer + "Colors/Scroll Color View 3").SelectColor();
				SelectHair(run, 1);
				Assert.Equal("27", avatar.GetAvatar().GetComponent("hair").Id);
				// With precision 1, xUnit rounds both values to one decimal place, so the red
				// channel times 255 must come to 120.0.
				Assert.Equal(120, avatar.GetAvatar().ColorHair.GetUnityColor().r * 255, 1);
				Assert.True(avatar.HasAvatarChanged());
				run.Step(60);
				run.View<OffsetScrollCategoryView>(Avatarometer + "Categories/eyes").onSelect();
				run.View<OffsetScrollItemView>(Avatarometer + "Selected Items Panel/Items/Scroll Product View 1").SelectItem();
				// Comparing a tuple checks both ids in one assertion, showing that the hair chosen
				// earlier survives the change to the eyes category.
				Assert.Equal(("27", "5"), (avatar.GetAvatar().GetComponent("hair").Id, avatar.GetAvatar().GetComponent("eyes").Id));

				run.View<AvatarConfiguratorView>(Avatarometer + "Configurator").Save();
				run.Step(1);
				// Single fails unless exactly one Ar request was sent. Its "a" field is itself a
				// string of avatar JSON, so it is cast and searched with Contains rather than
				// parsed a second time.
				string saved = (string)JObject.Parse(run.Server.Requests.Single(r => r.Command == "Ar").Params)["a"];
				Assert.Contains("{\"type\":\"hair\",\"id\":\"27\"", saved);
				Assert.Contains("\"colorHair\":{\"r\":120,", saved);
				// After a save, the configurator no longer reports unsaved changes.
				Assert.False(avatar.HasAvatarChanged());

				run.View<OptionsButtonView>(Avatarometer + "Options Button").OnPressOptions();
				Assert.NotNull(Host.Commands.Find(Avatarometer + "Options"));

				run.View<ExitButtonView>(Avatarometer + "Exit Button").OnPressExit();
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AnUnownedItemGoesToTheAvatarShopWhoseCheckoutBuysItThenSavesTheAvatar()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				EnterAvatarometer(run);
				SelectHair(run, 3);
				run.View<AvatarConfiguratorView>(Avatarometer + "Configurator").Save();

				AvatarShopView shop = run.View<AvatarShopView>(Avatarometer + "Avatar Shop");
				Assert.True(shop.IsShown());
				Assert.Equal("300", run.View<UILabel>(Avatarometer + "Avatar Shop/Resume Order/totalAmount").text);
				Assert.DoesNotContain("Ar", run.Received());

				shop.Checkout();
				// Ar arrives only after the checkout's purchase, so the test waits for it rather
				// than stepping a fixed count.
				run.StepUntil(() => run.Received().Contains("Ar"));
				Assert.Equal("{\"a\":[\"avatar_family|hair|39\"]}", run.Server.Requests.Single(r => r.Command == "Cr").Params);
				// 4000 coins minus the 300 total gives 3700.
				Assert.Equal(3700, run.Get<ISession>().Player.Coin.Amount);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void LeavingTheEditorWithChangesAsksFirst()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				EnterAvatarometer(run);
				SelectHair(run, 1);
				run.View<ExitButtonView>(Avatarometer + "Exit Button").OnPressExit();
				// Exiting with unsaved changes opens a notification panel. Thirty more frames pass
				// and the editor is still loaded, so the exit waits for the panel's answer.
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);
				run.Step(30);
				Assert.Equal(SceneController.AVATAROMETER_SCENE_NAME, Application.loadedLevelName);

				// Accepting leaves for Home without saving, so no Ar is ever sent.
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				Assert.DoesNotContain("Ar", run.Received());
			}
		}

		[Fact]
		public void DownloadWritesTheAvatarAsAnImage()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				EnterAvatarometer(run);
				run.View<OptionsButtonView>(Avatarometer + "Options Button").OnPressOptions();
				run.View<AvatarOptionsView>(Avatarometer + "Options").Download();
				run.Step(70);

				// Assert.Single needs exactly one file in persistentDataPath/Screenshots whose
				// name starts with the player's name, Ana.
				Assert.Single(Directory.GetFiles(Path.Combine(Application.persistentDataPath, "Screenshots"), "Ana_*.png"));
				Assert.Empty(run.Exceptions);
			}
		}

		static void Spin(GameRun run)
		{
			// The press and the release happen in the same frame, with no step between them.
			SlotsSpinButtonView button = run.View<SlotsSpinButtonView>("SlotsVenueSceneStrange/Venue/Spin Button");
			button.DoOnPress();
			button.DoOnRelease();
		}

		[Fact]
		public void TheFirstPressOnAVenueDownloadsItsBundleAndItsSoundBundle()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				run.View<HomeView>("HomeStrange/HomeView").GoToSlots();
				run.StepToScene(SceneController.SLOTS_SCENE_NAME);
				List<string> requested = new List<string>();
				// The listener is added before the press, so it records every bundle request in
				// order. Assert.Equal on sequences also checks that order.
				run.Dispatcher<CoreStrange>().AddListener(AssetsEvents.REQUEST_ASSET_BUNDLE, (IEvent e) => requested.Add(((AssetsBundleEvent)e.data).AssetBundleName));
				run.View<SlotsVenueHomeButtonView>("SlotsStrange/Slots Home/Vegas").OnPressButton();
				run.Step(5);

				Assert.Equal(new[] { "slots-vegas.data", "slots-vegas-sound.data" }, requested);
			}
		}

		[Fact]
		public void SuperSlotsSpinsThroughBossAndPaysTheBetThenThePrize()
		{
			using (GameRun run = AvatarSlotsSteps.SlotsVegas())
			{
				SlotsStateMachine states = run.Context<SlotsVenueSceneStrange>().injectionBinder.GetInstance<SlotsStateMachine>();
				ISession session = run.Get<ISession>();

				Spin(run);
				// Right after the press, before any step, the balance is 4000 - 100 = 3900.
				Assert.Equal(4000 - 10 * 10, session.Player.Coin.Amount);
				run.StepUntil(() => states.isOnState("SHOW_SPIN_RESULT"));

				Assert.Equal("{\"a\":10,\"b\":10,\"c\":\"Vegas\",\"d\":1}", run.Server.Requests.Single(r => r.Command == "Boss").Params);
				// Once the spin result shows, the balance is 3900 + 10 = 3910.
				Assert.Equal(4000 - 10 * 10 + 10, session.Player.Coin.Amount);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AFullBonusBarOpensTheCardsWhosePickIsExchangedWithSlExmsx()
		{
			using (GameRun run = AvatarSlotsSteps.SlotsVegas())
			{
				Spin(run);
				run.StepUntil(() => Host.Commands.Find("SlotsVenueSceneStrange/Venue/Bonus Cards") != null);

				SlotsBonusCardView card = run.View<SlotsBonusCardView>("SlotsVenueSceneStrange/Venue/Bonus Cards/Card (2)");
				AvatarSlotsSteps.Click(card.backCard);
				// Clicking the card's back flips it, and the test waits until the front title
				// reads +500.
				run.StepUntil(() => card.frontDescriptionTitle.text == "+500");

				Assert.Equal("{\"a\":\"Vegas\",\"b\":1}", run.Server.Requests.Single(r => r.Command == "SlExmsx").Params);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void ABetAboveTheCoinsOpensTheChipShopWithAToastAndSpinsNothing()
		{
			using (GameRun run = AvatarSlotsSteps.SlotsVegas())
			{
				SlotsVenueView venue = run.View<SlotsVenueView>("SlotsVenueSceneStrange/Venue");
				// Four bet increases raise the bet above the 4000 coins. The spin then opens the
				// chip shop and a toast instead of sending Boss, and the button's collider is left
				// enabled.
				for (int i = 0; i < 4; i++)
					venue.IncreaseBet();
				Spin(run);
				run.Step(30);

				Assert.NotNull(Host.Commands.Find("SlotsVenueSceneStrange/Shop/Chip Shop Panel"));
				Assert.Equal(395f, run.View<ToastNotificationView>("CoreStrange/Toast Notification").transform.localPosition.y);
				Assert.DoesNotContain("Boss", run.Received());
				Assert.Equal(4000, run.Get<ISession>().Player.Coin.Amount);
				Assert.True(run.View<BoxCollider2D>("SlotsVenueSceneStrange/Venue/Spin Button").enabled);
			}
		}

		[Fact]
		public void SlotsHomeShowsTheJackpotAndItsChestGivesFreeCoins()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				run.View<HomeView>("HomeStrange/HomeView").GoToSlots();
				run.StepToScene(SceneController.SLOTS_SCENE_NAME);
				// The jackpot label fills only after the server replies, so the test polls its
				// text. First is used because Slsts may be requested more than once.
				run.StepUntil(() => run.View<UILabel>("SlotsStrange/Slots Home/Vegas/Jackpot").text == "250.000");
				Assert.Equal("{\"a\":\"vegas\",\"b\":1}", run.Server.Requests.First(r => r.Command == "Slsts").Params);

				run.View<SlotsFreeCoinsHomeView>("SlotsStrange/Slots Home/Free Coins").RequestFreeCoins();
				run.View<SlotsFreeCoinsChooseChestView>("SlotsStrange/Slots Home/Chest").ChooseChest2();
				// The chest's 250 coins appear both on its label and in SlotsManager's free-coin
				// status.
				run.StepUntil(() => run.View<UILabel>("SlotsStrange/Slots Home/Chest/Coins").text == "250");

				Assert.Contains("Grcns", run.Received());
				Assert.Equal(250, run.Context<SlotsStrange>().injectionBinder.GetInstance<SlotsManager>().UserStatus.FreeCoins.Amount);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void MiniSlotsFromHomeSpinsThroughBmnRAndPaysThePrizeThenAFreeSpin()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				ISession session = run.Get<ISession>();
				run.View<MiniSlotsButtonView>("HomeStrange/HomeView/Mini Slots Button").OpenMiniSlots();
				MiniSlots miniSlots = run.View<MiniSlots>("HomeStrange/HomeView/Mini Slots");
				// A spin is made only after QMsJ has been received.
				run.StepUntil(() => run.Received().Contains("QMsJ"));

				miniSlots.Spin();
				// The first spin takes 10 coins at once, leaving 3990. The prize then brings the
				// balance to 3990 + 100 = 4090.
				Assert.Equal(4000 - 10, session.Player.Coin.Amount);
				run.StepUntil(() => session.Player.Coin.Amount == 4000 - 10 + 10 * 10);
				Assert.Equal("{\"a\":10,\"v\":3}", run.Server.Requests.Single(r => r.Command == "BmnR").Params);

				// The spin button's collider is disabled while a spin runs, so the second spin
				// waits for it to be enabled again.
				run.StepUntil(() => miniSlots.spinButton.GetComponent<BoxCollider2D>().enabled);
				miniSlots.Spin();
				// The second spin also takes 10 (4080 at first), and the balance returns to 4090.
				// Exactly two BmnR requests are sent in all.
				Assert.Equal(4090 - 10, session.Player.Coin.Amount);
				run.StepUntil(() => session.Player.Coin.Amount == 4090);
				Assert.Equal(2, run.Received().Count(command => command == "BmnR"));
				Assert.Empty(run.Exceptions);
			}
		}

		/// <summary>
		/// The default replies file: a spin fills the red bonus bar, whose picked card is
		/// exchanged with Erxmsx and shows the prize.
		/// </summary>
		[Fact]
		public void AFullRedBonusBarOpensTheCardsWhosePickIsExchangedWithErxmsx()
		{
			// Uses the default replies file: it logs in by e-mail as ana, and StepToHomeAs waits
			// for the Home scene loaded after that login.
			using (GameRun run = new GameRun())
			{
				run.LogInFromHome("ana", "secret1");
				run.StepToHomeAs("ana");
				run.View<MiniSlotsButtonView>("HomeStrange/HomeView/Mini Slots Button").OpenMiniSlots();
				run.StepUntil(() => run.Received().Contains("QMsJ"));
				run.View<MiniSlots>("HomeStrange/HomeView/Mini Slots").Spin();
				// The test polls until the first bonus card is shown, then clicks its back and
				// waits for the prize text.
				run.StepUntil(() => GameRun.Shown("HomeStrange/HomeView/Mini Slots/Bonus Cards/Card 1"));

				MiniSlotsBonusCardView card = run.View<MiniSlotsBonusCardView>("HomeStrange/HomeView/Mini Slots/Bonus Cards/Card 1");
				AvatarSlotsSteps.Click(card.backCard);
				run.StepUntil(() => card.frontDescription.text.Contains("HAIR"));

				Assert.Contains("Erxmsx", run.Received());
				Assert.Empty(run.Exceptions);
			}
		}

		/// <summary>
		/// The Limbo's own button, whose machine the Limbo's context serves while the match is
		/// sought (slots.json answers no "L", so the Limbo stays).
		/// </summary>
		[Fact]
		public void MiniSlotsFromTheLimboSpinThroughBmnRAndPayThePrize()
		{
			using (GameRun run = new GameRun("slots.json"))
			{
				// ChessSteps.ToVenues and PlayNow reach the Limbo, which stays loaded because the
				// class comment says slots.json answers no L.
				ChessSteps.ToVenues(run);
				run.View<VenuesContainerView>("CustomVenueStrange/Venues").PlayNow();
				run.StepToScene(SceneController.LIMBO_SCENE_NAME);
				run.View<MiniSlotsButtonView>("LimboStrange/Mini Slots Button").OpenMiniSlots();
				MiniSlots miniSlots = run.View<MiniSlots>("LimboStrange/Mini Slots");
				run.StepUntil(() => run.Received().Contains("QMsJ"));

				miniSlots.Spin();
				run.StepUntil(() => run.Get<ISession>().Player.Coin.Amount == 4000 - 10 + 10 * 10);

				Assert.Equal("{\"a\":10,\"v\":3}", run.Server.Requests.Single(r => r.Command == "BmnR").Params);
				// The payout happens without leaving the Limbo scene.
				Assert.Equal(SceneController.LIMBO_SCENE_NAME, Application.loadedLevelName);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void AMiniSlotsBetAboveTheCoinsOffersTheChipShop()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				run.View<MiniSlotsButtonView>("HomeStrange/HomeView/Mini Slots Button").OpenMiniSlots();
				MiniSlots miniSlots = run.View<MiniSlots>("HomeStrange/HomeView/Mini Slots");
				run.StepUntil(() => run.Received().Contains("QMsJ"));
				// Four bet changes bring the label to 5000, above the 4000 coins.
				for (int i = 0; i < 4; i++)
					miniSlots.ChangeBet();
				Assert.Equal("5000", miniSlots.betLabel.text);

				miniSlots.Spin();
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);
				// The spin does not send BmnR; instead it asks first, and accepting opens the chip
				// shop in the Home scene with the balance unchanged.
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);
				run.Step(2);

				Assert.NotNull(Host.Commands.Find("HomeStrange/Shop/Chip Shop Panel"));
				Assert.DoesNotContain("BmnR", run.Received());
				Assert.Equal(4000, run.Get<ISession>().Player.Coin.Amount);
			}
		}

		[Fact]
		public void AGuestSeesNoMiniSlotsButton()
		{
			// replies.json logs in a guest, whose Home has no mini-slots button at all.
			using (GameRun run = AvatarSlotsSteps.Home("replies.json"))
			{
				Assert.True(run.Get<ISession>().Player.IamGuest());
				Assert.Null(Host.Commands.Find("HomeStrange/HomeView/Mini Slots Button"));
			}
		}

		[Fact]
		public void TheCollectiblesBookOpensAtLandmarksAndBuysACardThroughCr()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				run.View<HomeView>("HomeStrange/HomeView").OpenCollectibles();
				// The book's first card is used only once its buy button exists.
				run.StepUntil(() => Host.Commands.Find("HomeStrange/HomeView/Collectible Book/Collectible 1/buyButton") != null);
				CollectibleView card = run.View<CollectibleView>("HomeStrange/HomeView/Collectible Book/Collectible 1");
				Assert.Equal("0", card.count.text);
				Assert.Equal("100", card.prize.text);

				AvatarSlotsSteps.Click(card.buyButton.gameObject);
				// The count goes from 0 to 1 after the buy, and Cr names the landmarks-01
				// collectible.
				run.StepUntil(() => card.count.text == "1");

				Assert.Equal("{\"a\":[\"collectible|landmarks|landmarks-01\"]}", run.Server.Requests.Single(r => r.Command == "Cr").Params);
				run.Step(30);
				// After 30 frames the toast sits at y 395, the same spot the chip shop test
				// checks.
				Assert.Equal(395f, run.View<ToastNotificationView>("CoreStrange/Toast Notification").transform.localPosition.y);
				Assert.Empty(run.Exceptions);
			}
		}

		[Fact]
		public void TheRulesOpenTheirLinkAndMoreGamesAGamesStorePage()
		{
			using (GameRun run = AvatarSlotsSteps.Home())
			{
				HomeView home = run.View<HomeView>("HomeStrange/HomeView");
				// The URLs opened by GoToInstructions must be exactly the single rules link from
				// the settings.
				Assert.Equal(new[] { Trans.Settings.RulesChess }, GameRun.OpenedUrls(home.GoToInstructions));
				Assert.StartsWith("https://", Trans.Settings.RulesChess);

				home.GoToMoreGames();
				// The More Games panel is looked up only after two steps, once it has opened.
				run.Step(2);
				MoreGamesView moreGames = run.View<MoreGamesView>("HomeStrange/More Games Panel");
				Assert.Equal(new[] { AndroidGameUrl.BRISCA }, GameRun.OpenedUrls(moreGames.GoToGameBrisca));
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
