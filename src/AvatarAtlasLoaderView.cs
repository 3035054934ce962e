/*
 * Asks the injected bundle manager to load one asset bundle, keyed by the app cache version. When
 * the load callback fires, it points each of three scene atlases at an atlas prefab taken from
 * that bundle. Init must run first.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarAtlasLoaderView : EventView
	{
		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }
		
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		
		public UIAtlas[] atlasMiniatures;
		
		private IAssetsBundleWrapper wrapper;
	
		public void Init ()
		{
			wrapper = assetsBundleManager.LoadAssetBundle("avatarometerminuatures", appConfig.AppCacheVersion,OnAssetsLoaded);
		}
		
		private void OnAssetsLoaded (IAssetsBundleWrapper wrapper)
		{
			UIAtlas atlas = wrapper.GetAsset<GameObject>("avatarometer-miniatures-baseclothes-eyefeature.prefab").GetComponent<UIAtlas>();
			
			// The callback indexes atlasMiniatures 0 to 2, so the array needs at least three
			// entries, and each named prefab must carry a UIAtlas.
			atlasMiniatures [0].replacement = atlas;
			
			atlas = wrapper.GetAsset<GameObject>("avatarometer-miniatures-eyes-headpiece.prefab").GetComponent<UIAtlas>();
			
			atlasMiniatures [1].replacement = atlas;
			
			atlas = wrapper.GetAsset<GameObject>("avatarometer-miniatures-misc-topclothes.prefab").GetComponent<UIAtlas>();
			
			atlasMiniatures [2].replacement = atlas;
		}
	}
}
