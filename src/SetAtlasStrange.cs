/*
 * At startup, points the game's NGUI reference atlases at the atlases set on this scene object,
 * and records the store and home-screen assets in AssetContainer. Start builds a SetAtlasContext,
 * whose START event runs OnSetAtlasStartCommand once. The command reads its inputs from the
 * SetAtlasStrange component on the context view. It loads the flags bundle and, only after the
 * flag atlas is ready, connects to SmartFox. A separate timer set in Run dispatches
 * ON_CONNECTION_FAIL if no connection exists by then.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.implicitBind.api;

namespace CoreNS {
    public class SetAtlasStrange : ContextViewBase {
        public UIAtlas gameAtlas;
        public Sprite gameHomeBackground;

        // Store
        public UIAtlas storeButtons;
        public int storeAtlasCount;

        /// <summary>
        /// Passing true as the second argument means the context starts itself. Creating it here
        /// ties its lifetime to this scene object.
        /// </summary>
        private void Start() {
            context = new SetAtlasContext(this, true);
            context.Start();
        }
    }

    public class OnSetAtlasStartCommand : RawCommand {
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public AssetContainer assetContainer { get; set; }

        [Inject]
        public IAssetsBundleManager assetsBundleManager { get; set; }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        [Inject]
        public SmartfoxServerConnector connector { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnSetAtlasStartCommand() {
        }

        /// <summary>
        /// The atlas steps run before the bundle load. The connection check is timed from here, so
        /// the time spent loading the flags bundle counts toward its delay.
        /// </summary>
        public override void Run() {
            SetGameReferenceAtlas();
            SetGameHomeBackground();
            SetGameStoreAtlas();

            StartLoadFlagsAtlas();
            // Passes a delay of 5000 to the timer, which runs the check once and does not repeat
            // it.
            MyTimer.setTimeout(new BasicDelegate(() => {
                CheckSfsConnection();
            }), 5000, false);                
        }

        private void CheckSfsConnection() {
            if (!sfsMediator.isConnected()) {
                // If connection with SFS takes too many time, dispatch ON_CONNECTION_FAIL,
                // on specific cases is very important add: return;
                // but in our event case for now no, because could populate a lot of errors
                dispatcher.Dispatch("ON_CONNECTION_FAIL");
            }
        }

        /// <summary>
        /// StoreAtlasCount and storeButtons are copied into AssetContainer, and the same atlas
        /// becomes the replacement for the "Store-Reference" resource.
        /// </summary>
        private void SetGameStoreAtlas() {
            assetContainer.StoreAtlasCount = ContextView.GetComponent<SetAtlasStrange>().storeAtlasCount;
            assetContainer.storeButtons = ContextView.GetComponent<SetAtlasStrange>().storeButtons;
            UIAtlas replacement = ContextView.GetComponent<SetAtlasStrange>().storeButtons;
            UIAtlas storeAtlasReference = Resources.Load<UIAtlas>("Store-Reference");
            storeAtlasReference.replacement = replacement;
        }

        private void SetGameHomeBackground() {
            assetContainer.GameHomeBackground = ContextView.GetComponent<SetAtlasStrange>().gameHomeBackground;
        }

        /// <summary>
        /// Widgets built on "SD-Game-Reference" draw from whatever atlas is set as its replacement,
        /// so one assignment redirects them all.
        /// </summary>
        private void SetGameReferenceAtlas() {
            UIAtlas replacement = ContextView.GetComponent<SetAtlasStrange>().gameAtlas;
            UIAtlas gameAtlasReference = Resources.Load<UIAtlas>("SD-Game-Reference");
            gameAtlasReference.replacement = replacement;
        }

        private void StartLoadFlagsAtlas() {
            // The bundle is requested with the app cache version, so a new version value loads a
            // fresh copy instead of a cached one.
            assetsBundleManager.LoadAssetBundle("flags", appConfig.AppCacheVersion, OnFlagAtlasReady);
        }

        private void OnFlagAtlasReady(IAssetsBundleWrapper wrapper) {
            // The flag reference atlas is redirected to the UIAtlas on the bundle's prefab. The
            // SmartFox connection starts only after this, deferred through MyTimer.Defer instead
            // of being called inline.
            assetContainer.flagAtlasReference.replacement = wrapper.GetAsset<GameObject>("sd-core-flags.prefab").GetComponent<UIAtlas>();

            MyTimer.Defer(new BasicDelegate(() => {
                connector.Connect();
            }));
        }
    }
}
