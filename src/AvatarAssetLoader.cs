using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	/// <summary>
	/// Makes sure the avatar miniatures bundle is available for the app's cache version before the
	/// base class callback runs for the Avatarometer scene.
	/// </summary>
	public class AvatarAssetLoader : AbstractAssetsLoaderHandle
	{
		public AvatarAssetLoader(){}

		[Inject]
		public ApplicationConfiguration appConfig{ get; set; }

		override protected string SceneNameToHandle{
			get{ return "Avatarometer"; }
		}

		/// <summary>
		/// A cached bundle runs the callback at once and returns an already completed wrapper;
		/// otherwise loading is delegated and the callback runs when the load finishes.
		/// </summary>
		override protected IAssetsBundleWrapper Resolve()
		{
			var assetBundleName = "avatarometerminuatures";
			if(assetsBundleManager.isCached(assetBundleName, appConfig.AppCacheVersion)){
				ExecuteCallback();
				return new CompletedAssetsBundleWrapper(assetBundleName, appConfig.AppCacheVersion);
			}

			return assetsBundleManager.LoadAssetBundle (assetBundleName, appConfig.AppCacheVersion, OnAssetLoadedCallback);
		}

		private void OnAssetLoadedCallback(IAssetsBundleWrapper wrapper)
		{
			ExecuteCallback();
		}
	}
}
