/*
 * Loads the asset bundle of the active design for the "Match" scene, keyed by the app cache
 * version, and signals completion through the base class's callback once the bundle is ready.
 */
using CoreNS;

namespace GameNS
{
		public class GameAssetLoader : AbstractAssetsLoaderHandle
		{
				public GameAssetLoader()
				{
				}
			
				[Inject]
				public IDesignManager designManager { get; set; }
				
				[Inject]
				public ApplicationConfiguration appConfig { get; set; }

			

				protected override string SceneNameToHandle
				{
						get
						{
								return "Match";
						}
				}

				protected override IAssetsBundleWrapper Resolve()
				{
						IDesign design = designManager.GetActiveDesign();
						// The computed position is not passed to the bundle load.
						int position = designManager.GetDesignPosition(design) - 1;
						return assetsBundleManager.LoadAssetBundle(design.Name, appConfig.AppCacheVersion, DesignReady);
				}

				/// <summary>
				/// Runs when the bundle has loaded and resumes the base loader's flow.
				/// </summary>
				private void DesignReady(IAssetsBundleWrapper wrapper)
				{

						ExecuteCallback();
				}
		}

}
