// Test helper: the avatar, slots and background jobs' common steps, taken as the user takes them.
using CoreNS;
using UnityEngine;

namespace Game.Tests
{
	static class AvatarSlotsSteps
	{
		/// <summary>
		/// The program started and at Home, as the player of that replies file.
		/// </summary>
		public static GameRun Home(string replies = "slots.json")
		{
			GameRun run = new GameRun(replies);
			run.StepToScene(SceneController.HOME_SCENE_NAME);
			return run;
		}

		/// <summary>
		/// A click on an object whose UIEventListener the view wired, as NGUI delivers it.
		/// </summary>
		public static void Click(GameObject go)
		{
			UIEventListener.Get(go).onClick(go);
		}

		/// <summary>
		/// Home, Super Slots, the Vegas venue's button (the first press downloads it, the second
		/// opens it), then the venue ready for a spin.
		/// </summary>
		public static GameRun SlotsVegas()
		{
			GameRun run = Home();
			run.View<HomeView>("HomeStrange/HomeView").GoToSlots();
			run.StepToScene(SceneController.SLOTS_SCENE_NAME);
			SlotsVenueHomeButtonView vegas = run.View<SlotsVenueHomeButtonView>("SlotsStrange/Slots Home/Vegas");
			vegas.OnPressButton();
			run.Step(5);
			vegas.OnPressButton();
			run.StepToScene("SlotsVegas");
			run.StepUntil(() => run.Context<SlotsVenueSceneStrange>().injectionBinder.GetInstance<SlotsStateMachine>().isOnState("IDLE"));
			return run;
		}
	}
}
