using CoreNS;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The scenes' and panels' views, built from their descriptions, registered and clicked as
	/// the user clicks them.
	/// </summary>
	public class ViewsTests
	{
		[Fact]
		public void HomeOpensTheShopPanelUnderItsRootWithItsViewMediated()
		{
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);

				run.View<HomeView>("HomeStrange/HomeView").GoToShop();
				run.Step(40);

				ShopHomeView shop = run.View<ShopHomeView>("HomeStrange/Shop/Shop Home Panel");
				Assert.NotNull(shop.GetComponent<ShopHomeMediator>());
				Assert.False(GameObject.Find("HomeView") != null, "the home view is hidden under the panel");
			}
		}

		[Fact]
		public void AConfirmAcceptedOnTheNotificationPanelRunsItsCallback()
		{
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				bool accepted = false;

				run.Get<INotificationPanelLauncher>().Confirm("Sure?", () => accepted = true);
				run.StepUntil(() => Host.Commands.Find("CoreStrange/Notification Panel") != null);
				run.View<NotificationPanelView>("CoreStrange/Notification Panel").OnAccept(null);

				Assert.True(accepted);
				Assert.Null(Host.Commands.Find("CoreStrange/Notification Panel"));
			}
		}

		[Fact]
		public void TheCustomMatchFormsOwnSubmitCarriesTheChosenOptionOn()
		{
			using (GameRun run = new GameRun())
			{
				run.StepToScene(SceneController.HOME_SCENE_NAME);
				run.View<HomeView>("HomeStrange/HomeView").GoToCustomMatchOffline();
				run.StepToScene(SceneController.CUSTOM_MATCH_SCENE_NAME);

				run.View<FormOptionView>("CustomMatchStrange/Form/Time/Time5_3").OnClickNGUI(null);
				run.View<FormSubmitView>("CustomMatchStrange/Form/Submit").Submit();
				run.StepToScene(SceneController.CUSTOM_PLAYERS_SCENE_NAME);

				Assert.Equal("Time5_3", run.Get<IMatchSessionConfigurator>().GetMatch().TypeModeA.Name);
				Assert.Empty(run.Exceptions);
			}
		}
	}
}
