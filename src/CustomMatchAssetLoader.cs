/*
 * Handles the "CustomMatch" scene for the base asset-loader handle by asking the injected
 * GameAssetLoader to resolve the scene.
 */
using GameNS;
using strange.extensions.context.api;

namespace CoreNS
{
    public class CustomMatchAssetLoader : AbstractAssetsLoaderHandle
    {
        public CustomMatchAssetLoader()
        {
        }

        [Inject]
        public GameAssetLoader gameAssetLoader { get; set; }

        protected override string SceneNameToHandle
        {
            get
            {
                return "CustomMatch";
            }
        }

        protected override IAssetsBundleWrapper Resolve()
        {
            // The base class's callback is passed through, so GameAssetLoader decides when it
            // runs.
            return gameAssetLoader.ResolveScene(callback);
        }
    }
}
