/*
 * Handles the "CustomVenue" scene for the base asset-loader handle by delegating the scene's
 * resolution to the injected GameAssetLoader.
 */
using GameNS;
using strange.extensions.context.api;

namespace CoreNS
{
    public class CustomVenuesAssetLoader : AbstractAssetsLoaderHandle
    {
        public CustomVenuesAssetLoader()
        {
        }

        [Inject]
        public GameAssetLoader gameAssetLoader { get; set; }

        protected override string SceneNameToHandle
        {
            get
            {
                return "CustomVenue";
            }
        }

        protected override IAssetsBundleWrapper Resolve()
        {
            // The base callback is handed over unchanged, so its timing depends entirely on
            // GameAssetLoader.
            return gameAssetLoader.ResolveScene(callback);
        }
    }
}
