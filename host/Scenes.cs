// The scene table: what the game's Unity scenes hold at their root, for the engine stand-in to load.
using System;
using CoreNS;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each scene name of SceneController and the objects that root that scene: its ContextView,
	/// and the few scene objects that the code expects to find there.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			Add(SceneController.PRELOAD_SCENE_NAME, () =>
			{
				// Built inactive, so the fields are set before Awake, as a scene's are.
				GameObject core = new GameObject("CoreStrange");
				core.SetActive(false);
				core.AddComponent<CoreStrange>();
				core.AddComponent<AssetsBundleDownloaderView>();
				core.AddComponent<AssetsBundleLoaderView>();
				core.AddComponent<AssetContainerView>().flagAtlasReference = Resources.Load<UIAtlas>("Flags-Reference");
				Child<BlurColliderView>(core, "Blur Collider");
				core.SetActive(true);
				Root<PreloadStrange>();
			});
			Add(SceneController.SETATLAS_SCENE_NAME, () => Root<SetAtlasStrange>());
			Add(SceneController.TRANSITION_SCENE_NAME, () => Root<TransitionSceneStrange>());
			Add(SceneController.LOGIN_SCENE_NAME, () => Root<LoginStrange>());
			Add(SceneController.HOME_SCENE_NAME, () => Root<HomeStrange>());
			Add(SceneController.CUSTOM_VENUE_SCENE_NAME, () => Root<CustomVenueStrange>());
			Add(SceneController.CUSTOM_MATCH_SCENE_NAME, () => Root<CustomMatchStrange>());
			Add(SceneController.CUSTOM_PLAYERS_SCENE_NAME, () => Root<CustomPlayerStrange>());
			Add(SceneController.LIMBO_SCENE_NAME, () => Root<LimboStrange>());
			Add(SceneController.MATCH_SCENE_NAME, () =>
			{
				Root<GameNS.GameStrange>();
				Root<cgEngine>("CG Engine");
			});
			Add(SceneController.MATCH_CHANGE_ROUND_SCENE_NAME, () => Root<ChangeRoundStrange>());
			Add(SceneController.MATCH_DEBUG_SCENE_NAME, () => Root<DebugMatchStrange>());
			Add(SceneController.RESYNCRONIZER_SCENE_NAME, () => Root<ResyncronizerStrange>());
			Add(SceneController.RESCONNECTION_SCENE_NAME, () => Root<ReconnectionStrange>());
			Add(SceneController.AVATAROMETER_SCENE_NAME, () => Root<AvatarometerStrange>());
			Add(SceneController.MOREGAMES_SCENE_NAME, () => Root<MoreGamesStrange>());
			Add(SceneController.UPGRADE_APPLICATION_NAME, () => Root<UpgradeAppSceneStrange>());
			Add(SceneController.COMPLETE_REGISTER, () => Root<CompleteRegistrationStrange>());
			Add(SceneController.SLOTS_SCENE_NAME, () => Root<SlotsStrange>());
		}

		static void Add(string scene, Action build)
		{
			Engine.RegisterScene(scene, build);
		}

		static void Child<T>(GameObject parent, string name) where T : Component
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent.transform;
			go.AddComponent<T>();
		}

		static GameObject Root<T>(string name = null) where T : Component
		{
			GameObject go = new GameObject(name ?? typeof(T).Name);
			go.AddComponent<T>();
			return go;
		}
	}
}
