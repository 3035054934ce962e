/*
 * Handles the "Resyncronizer" scene for the base asset-loader handle by delegating its resolution
 * to the injected GameAssetLoader.
 */
using GameNS;
using strange.extensions.context.api;

namespace CoreNS
{
    public class ResyncronizeAssetLoader : AbstractAssetsLoaderHandle
    {
        public ResyncronizeAssetLoader()
        {
        }

        [Inject]
        public GameAssetLoader gameAssetLoader { get; set; }

        protected override string SceneNameToHandle
        {
            get
            {
                return "Resyncronizer";
            }
        }

        protected override IAssetsBundleWrapper Resolve()
        {
            // Passing the base callback through leaves GameAssetLoader in charge of signalling
            // completion.
            return gameAssetLoader.ResolveScene(callback);
        }
    }
}
