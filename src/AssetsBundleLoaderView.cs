/*
 * Loads every asset of a downloaded bundle as a GameObject and registers each one with the bundle
 * manager.
 */
using System.Collections;
using UnityEngine;
using strange.extensions.mediation.impl; 

namespace CoreNS
{
	public class AssetsBundleLoaderView : EventView
	{
		[Inject]
		public IAssetsBundleManager assetBundleManager{get; set;}

		public void Init(){}


		public void LoadAssetBundle(string assetBundleName, int version, AssetBundle assetBundle)
		{

			// Starts one coroutine per asset name, so the assets finish loading independently.
			foreach (var assetName in assetBundle.GetAllAssetNames ()) {
				StartCoroutine (Loader (assetName, assetBundleName, version,  assetBundle));
			}
		}

		private IEnumerator Loader(string assetName, string assetBundleName, int version, AssetBundle assetBundle)
		{
			AssetBundleRequest request = assetBundle.LoadAssetAsync<GameObject>(assetName);
			yield return request;
			GameObject asset = request.asset as GameObject;
			var wrapper = AssetBundleManager().AddAsset (asset, assetName, assetBundleName, version);
			// Once the wrapper reports that all assets were added, Unload(false) frees the bundle
			// file but keeps the loaded objects.
			if(wrapper.IsDone()){
				assetBundle.Unload (false);
			}
		}

		/// <summary>
		/// Casts the injected interface to the concrete AssetsBundleManager; any other
		/// implementation fails here.
		/// </summary>
		private AssetsBundleManager AssetBundleManager()
		{
			return (AssetsBundleManager)assetBundleManager;
		}
	}
}
