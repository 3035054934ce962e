// The scene table: what the game's Unity scenes hold at their root, for the engine stand-in to load.
using System;
using System.Linq;
using CoreNS;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Each scene name of SceneController and the objects that root that scene: its ContextView,
	/// and the scene objects that the code finds by name or expects there. A scene's objects are
	/// built inactive, their fields set, then woken, as all of a scene exists before its first Awake.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			Add(SceneController.PRELOAD_SCENE_NAME, () =>
			{
				GameObject core = Root<CoreStrange>();
				core.AddComponent<AssetsBundleDownloaderView>();
				core.AddComponent<AssetsBundleLoaderView>();
				core.AddComponent<AssetContainerView>().flagAtlasReference = Resources.Load<UIAtlas>("Flags-Reference");
				Make("Blur Collider", core, typeof(BlurColliderView));
				Make("FX", core, typeof(FXView));
				Make("Music", core, typeof(MusicView));
				return core;
			}, Root<PreloadStrange>);
			Add(SceneController.SETATLAS_SCENE_NAME, Root<SetAtlasStrange>);
			Add(SceneController.TRANSITION_SCENE_NAME, () =>
			{
				GameObject root = Root<TransitionSceneStrange>();
				root.GetComponent<TransitionSceneStrange>().transitionUpdater = Make("Transition Updater", root, typeof(TransitionUpdateView)).GetComponent<TransitionUpdateView>();
				return root;
			});
			Add(SceneController.LOGIN_SCENE_NAME, Root<LoginStrange>);
			Add(SceneController.HOME_SCENE_NAME, Root<HomeStrange>);
			Add(SceneController.CUSTOM_VENUE_SCENE_NAME, Root<CustomVenueStrange>);
			Add(SceneController.CUSTOM_MATCH_SCENE_NAME, () =>
			{
				GameObject root = Root<CustomMatchStrange>();
				Make("Form", root, typeof(FormView));
				return root;
			});
			Add(SceneController.CUSTOM_PLAYERS_SCENE_NAME, () =>
			{
				GameObject root = Root<CustomPlayerStrange>();
				Make("Form", root, typeof(FormView));
				foreach (string name in new[] { "CustomPlayer", "VS", "FieldPlayer" })
					for (int number = 1; number <= (name == "VS" ? 3 : 4); number++)
						Make(name + number, root);
				return root;
			});
			Add(SceneController.LIMBO_SCENE_NAME, Root<LimboStrange>);
			Add(SceneController.MATCH_SCENE_NAME, () =>
			{
				GameObject root = Root<GameNS.GameStrange>();
				Make("Game Panel", root, typeof(GamePanelView));
				Make("Board", root, typeof(UIWidget), typeof(GameNS.PieceSpriteControllerView));
				return root;
			}, () => Make("CG Engine", null, typeof(cgEngine)));
			Add(SceneController.MATCH_CHANGE_ROUND_SCENE_NAME, Root<ChangeRoundStrange>);
			Add(SceneController.MATCH_DEBUG_SCENE_NAME, Root<DebugMatchStrange>);
			Add(SceneController.RESYNCRONIZER_SCENE_NAME, Root<ResyncronizerStrange>);
			Add(SceneController.RESCONNECTION_SCENE_NAME, Root<ReconnectionStrange>);
			Add(SceneController.AVATAROMETER_SCENE_NAME, Root<AvatarometerStrange>);
			Add(SceneController.MOREGAMES_SCENE_NAME, Root<MoreGamesStrange>);
			Add(SceneController.UPGRADE_APPLICATION_NAME, Root<UpgradeAppSceneStrange>);
			Add(SceneController.COMPLETE_REGISTER, Root<CompleteRegistrationStrange>);
			Add(SceneController.SLOTS_SCENE_NAME, Root<SlotsStrange>);
		}

		static void Add(string scene, params Func<GameObject>[] roots)
		{
			Engine.RegisterScene(scene, () =>
			{
				foreach (GameObject root in roots.Select(build => build()).ToList())
					root.SetActive(true);
			});
		}

		static GameObject Root<T>() where T : Component
		{
			return Make(typeof(T).Name, null, typeof(T));
		}

		static GameObject Make(string name, GameObject parent, params Type[] components)
		{
			GameObject go = new GameObject(name);
			if (parent == null)
				go.SetActive(false);
			else
				go.transform.parent = parent.transform;
			foreach (Type type in components)
				go.AddComponent(type);
			return go;
		}
	}
}
