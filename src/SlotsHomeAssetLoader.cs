/*
 * Gets the "SlotsHome" scene's asset bundle, keyed by the app cache version, and runs the base
 * callback once it is available. The bundle is served from cache when possible and loaded
 * otherwise.
 */
using GameNS;
using strange.extensions.context.api;

namespace CoreNS
{
    public class SlotsHomeAssetLoader : AbstractAssetsLoaderHandle
    {
        public SlotsHomeAssetLoader()
        {
        }

        [Inject]
        public ApplicationConfiguration appConfig { get; set; }

        protected override string SceneNameToHandle
        {
            get
            {
                return "SlotsHome";
            }
        }

        protected override IAssetsBundleWrapper Resolve()
        {
            // The shortcut needs both bundles cached at this version. If either is missing, only
            // "slots-home" is requested below.
            if (IsCached("slots-home") && IsCached("slots-home-sound"))
            {
                // On the cached path the callback runs synchronously, before the completed wrapper
                // is even returned.
                ExecuteCallback();
                return new CompletedAssetsBundleWrapper("slots-home", appConfig.AppCacheVersion);
            }

            // On this path the callback runs later through OnAssetLoadedCallback, which ignores
            // the wrapper it receives.
            return assetsBundleManager.LoadAssetBundle("slots-home", appConfig.AppCacheVersion, OnAssetLoadedCallback);
        }

        void OnAssetLoadedCallback(IAssetsBundleWrapper wrapper)
        {
            ExecuteCallback();
        }

        bool IsCached(string assetBundleName)
        {
            return assetsBundleManager.isCached(assetBundleName, appConfig.AppCacheVersion);
        }
    }
}
