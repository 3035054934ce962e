// Test helper: the program started on the shop's replies (tests/Game.Tests/shop.json), changed as a test needs, and the shop's panels reached by their clicks.
using System;
using System.IO;
using CoreNS;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Game.Tests
{
	static class ShopSteps
	{
		public const string Shop = "HomeStrange/Shop/";
		public const string Designs = Shop + "Design Shop Panel/Scroll/Grid/Design ";
		public const string Phrases = Shop + "Chat Shop Panel/Scroll/Grid/Phrase ";

		/// <summary>
		/// A run whose server answers from shop.json (a player of 100000 coins, level 5, Android)
		/// after edit has changed it, stepped to Home.
		/// </summary>
		public static GameRun Home(Action<JObject> edit = null)
		{
			JObject replies = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "shop.json")));
			edit?.Invoke(replies);
			string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "shop.json");
			File.WriteAllText(file, replies.ToString());
			GameRun run = new GameRun(file);
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			return run;
		}

		/// <summary>
		/// The data of the login, and the player data in it.
		/// </summary>
		public static JObject Login(JObject replies)
		{
			return (JObject)replies["$login"]["LOGIN_RESULT"]["$json"];
		}

		public static JObject Player(JObject replies)
		{
			return (JObject)Login(replies)["playerData"]["$json"];
		}

		/// <summary>
		/// The view T of the object at that path once it is there (a panel opening, a row built) and
		/// has started.
		/// </summary>
		public static T Wait<T>(this GameRun run, string path)
		{
			run.StepUntil(() => Host.Commands.Find(path) != null, 600);
			run.Step(1);
			return run.View<T>(path);
		}

		/// <summary>
		/// Home's shop, then one of its stores by its button's method.
		/// </summary>
		public static void OpenStore(this GameRun run, Action<ShopHomeView> button)
		{
			run.View<HomeView>("HomeStrange/HomeView").GoToShop();
			button(run.Wait<ShopHomeView>(Shop + "Shop Home Panel"));
		}

		/// <summary>
		/// A back click once the panel on top has finished opening, as a user can give it.
		/// </summary>
		public static void GoBack(this GameRun run, Action back)
		{
			run.Step(40);
			back();
		}

		public static int Coins(this GameRun run)
		{
			return run.Get<ISession>().Player.Coin.Amount;
		}
	}
}
