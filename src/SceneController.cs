/*
 * Central scene navigator. Each GoTo method picks a scene name, may first stash data or match
 * setup, and then goes through GO, which records the target in SceneChangeInfo and calls
 * ChangeScene. ChangeScene dispatches PRE_EXIT_SCENE, substitutes the transition scene when assets
 * for the target still need resolving, and defers the load. An asynchronous load is a 200 ms
 * timeout that then performs the same synchronous load, with only one pending at a time. The load
 * itself dispatches EXIT_SCENE, clears MyTimer's scene state and calls Application.LoadLevel.
 */
using System;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
namespace CoreNS
{
	public class SceneController : ISceneController
	{
		private const int ANIMATION_TIME = 1100;
		public const int ASYNC_LOAD_SCENE_TIME = 200;
		public const string PRELOAD_SCENE_NAME = "Preload";
		//Special SCENES
		public const string TRANSITION_SCENE_NAME = "TransitionScene";
		public const string MATCH_DEBUG_SCENE_NAME = "DebugMatch";
		public const string USERLIST_SCENE_NAME = "UsersList";
		public const string LOGIN_SCENE_NAME = "Login";
		public const string HOME_SCENE_NAME = "Home";
		public const string MATCH_SCENE_NAME = "Match";
		public const string MATCH_CHANGE_ROUND_SCENE_NAME = "ChangeRound";
		public const string CUSTOM_MATCH_SCENE_NAME = "CustomMatch";
		public const string CUSTOM_VENUE_SCENE_NAME = "CustomVenue";
		public const string CUSTOM_PLAYERS_SCENE_NAME = "CustomPlayers";
		public const string LIMBO_SCENE_NAME = "Limbo";
		public const string RESYNCRONIZER_SCENE_NAME = "Resyncronizer";
		public const string RESCONNECTION_SCENE_NAME = "ReconnectionScene";
		public const string MOREGAMES_SCENE_NAME = "MoreGames";
		public const string AVATAROMETER_SCENE_NAME = "Avatarometer";
		public const string SETATLAS_SCENE_NAME = "SetAtlas";
		public const string UPGRADE_APPLICATION_NAME = "UpgradeApp";
		public const string COMPLETE_REGISTER = "CompleteRegister";
		public const string SLOTS_SCENE_NAME = "SlotsHome";
		public const string SLOTS_SCENE_PREFIX = "Slots";
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { set; get; }
		[Inject]
		public ApplicationConfiguration appConfig { set; get; }
		[Inject]
		public IPlatformInfo platformInfo { set;get; }
		[Inject]
		public IMatchSessionConfigurator matchConfigurator { set; get; }
		[Inject]
		public ILimboSession limboSession { set; get; }
		[Inject]
		public ICrossSceneData crossSceneData { set; get; }

		[Inject]
		public ISession session{ set; get; }

		[Inject]
		public IAssetsLoaderResolver assetsLoaderResolver { set; get; }

		private ISceneAsyncLoader sceneAsyncLoader;

		private ISceneChangeInfo sceneChangeInfo;


		/// <summary>
		/// Id of the pending delayed load; -1 means none has been scheduled yet.
		/// </summary>
		private int timeoutId = -1;

		public SceneController ()
		{
			sceneChangeInfo = new SceneChangeInfo ();
		}

		public ISceneChangeInfo SceneChangeInfo {
			get {
				return this.sceneChangeInfo;
			}
		}

		/// <summary>
		/// Compares against the scene requested last, not the one loaded, so it is true as soon as
		/// the request is made, even before the load finishes.
		/// </summary>
		public bool IsCurrentScene (string sceneName)
		{
			if (SceneChangeInfo == null || sceneName == null) {
				return false;
			}

			return sceneName.Equals (SceneChangeInfo.NextScene);
		}

		/// <summary>
		/// Login, upgrade and complete-register load without the 200 ms delay; most other targets
		/// use it.
		/// </summary>
		public void GoToLogin ()
		{
			GO (LOGIN_SCENE_NAME, false);
		}

		public void GoToUpgradeApplication ()
		{
			GO (UPGRADE_APPLICATION_NAME, false);
		}

		public void GoToCompleteRegister ()
		{
			GO (COMPLETE_REGISTER, false);
		}

		public void GoToHome (object data = null)
		{
			GO (HOME_SCENE_NAME, true, data);
		}

		public void GoToResyncronizer ()
		{
			GO (RESYNCRONIZER_SCENE_NAME);
		}

		/// <summary>
		/// Reconnecting and the debug match bypass GO, so no cross-scene data is pushed, and they
		/// use the default delayed load.
		/// </summary>
		public void GoToReconnecting ()
		{
			sceneChangeInfo.UpdateNextScene (RESCONNECTION_SCENE_NAME);
			ChangeScene (RESCONNECTION_SCENE_NAME);
		}

		public void GoToMatch ()
		{
			GO (MATCH_SCENE_NAME);
		}
		public void GoToDebugMatch ()
		{
			sceneChangeInfo.UpdateNextScene (MATCH_DEBUG_SCENE_NAME);
			ChangeScene (MATCH_DEBUG_SCENE_NAME);
		}

		public void GoToMatchChangeRound ()
		{
			GO (MATCH_CHANGE_ROUND_SCENE_NAME);
		}

		public void GoToCustomPlayers (IConfigDefinition config)
		{
			matchConfigurator.SetMatchConfig (config);
			GoToCustomPlayers ();
		}

		public void GoToCustomPlayers ()
		{
			GO (CUSTOM_PLAYERS_SCENE_NAME);
		}

		public void GoToCustomVenue ()
		{
			matchConfigurator.SetUpPreOnlineMatch ();
			GO (CUSTOM_VENUE_SCENE_NAME);
		}

		/// <summary>
		/// Unlike the offline path below, no match setup runs here before choosing between
		/// CustomMatch and Limbo.
		/// </summary>
		public void GoToCustomMatchOnline ()
		{
			if (appConfig.IsThereOptionsToConfig ()) {
				GoToCustomMatch ();
			} else {
				GoToLimbo ();
			}
		}

		public void GoToCustomMatchOffline ()
		{
			matchConfigurator.SetUpOfflineMatch ();
			if (appConfig.IsThereOptionsToConfig ()) {
				GoToCustomMatch ();
			} else {
				GoToCustomPlayers ();
			}
		}

		public void GoToMoreGames ()
		{
			GO (MOREGAMES_SCENE_NAME);
		}

		public void GoToAvatarometer ()
		{
			GO (AVATAROMETER_SCENE_NAME);
		}

		public void GoToLimbo (IConfigGame config)
		{
			limboSession.SaveConfiguration (config);
			GoToLimbo ();
		}

		public void GoToLimbo ()
		{
			GO (LIMBO_SCENE_NAME);
		}

		public void GoToUsersList (MyObject obj = null)
		{
			GO (USERLIST_SCENE_NAME);
		}

		public void GoToCustomMatch ()
		{
			GO (CUSTOM_MATCH_SCENE_NAME);
		}

		public void GoToSetAtlas ()
		{
			GO (SETATLAS_SCENE_NAME);
		}

		public void GoToSlots ()
		{
			GO(SLOTS_SCENE_NAME);
		}

		/// <summary>
		/// Capitalises the first letter and adds the Slots prefix: "vegas" becomes scene
		/// "SlotsVegas". An empty name throws on the index.
		/// </summary>
		public void GoToSlotsVenue (string venueName)
		{
			string firstLetter = venueName.ToUpper()[0] + venueName.Substring(1);
			GO(SLOTS_SCENE_PREFIX + firstLetter);
		}


		/// <summary>
		/// Bypasses GO and ChangeScene: SceneChangeInfo is not updated, PRE_EXIT_SCENE is not sent
		/// and no transition scene is substituted; only the delayed load runs.
		/// </summary>
		public void ForceChangeScene (string sceneName)
		{
			LoadAsyncScene (sceneName);
		}

		private void GO (string sceneName, bool asyncLoad = true, object data = null)
		{
			// Data is pushed before the switch so the next scene can read it from crossSceneData.
			if (data != null) {
				crossSceneData.PushData (data);
			}

			sceneChangeInfo.UpdateNextScene (sceneName);
			ChangeScene (sceneName, asyncLoad);
		}

		private void ChangeScene (string sceneName, bool asyncLoad = true)
		{
			dispatcher.Dispatch ("PRE_EXIT_SCENE", sceneChangeInfo);

			// The check uses NextScene as just set, so the real target stays recorded while
			// TransitionScene loads in its place.
			if (assetsLoaderResolver.HasToResolveScene (sceneChangeInfo.NextScene)) {
				sceneName = TRANSITION_SCENE_NAME;
			}

			MyTimer.Defer ( 
				delegate() {
					if (asyncLoad) {
						LoadAsyncScene (sceneName);
					} else {
						LoadSyncScene (sceneName);
					}
				} );
		}

		private void LoadAsyncScene (string completeSceneName)
		{
			// Clearing first keeps only the latest request: two calls within 200 ms load only the
			// second scene.
			MyTimer.clearTimeout (timeoutId);
			timeoutId = MyTimer.setTimeout (
				delegate () {
					LoadSyncScene (completeSceneName);
				} , 
				ASYNC_LOAD_SCENE_TIME, 
				false);
		}

		private void LoadSyncScene (string completeSceneName)
		{
			// EXIT_SCENE goes out before timers are cleared and the level replaced, while the old
			// scene's listeners still exist.
			dispatcher.Dispatch ("EXIT_SCENE");
			MyTimer.ClearScene ();
			Application.LoadLevel (completeSceneName);
		}		
	}
}
