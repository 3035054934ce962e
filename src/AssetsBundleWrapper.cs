/*
 * Tracks the loading of one bundle version. SetAssetBundle records how many assets the bundle
 * names, AddAsset fills a name-to-object dictionary, and IsDone holds once the two counts match.
 * GetAsset returns nothing until then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class AssetsBundleWrapper:IAssetsBundleWrapper
	{
		string assetBundleName;
		int version;
		AssetBundle assetBundle;
		Dictionary<string, System.Object> assets;
		/// <summary>
		/// The expected asset count comes from the bundle and is zero before SetAssetBundle.
		/// </summary>
		int assetsCount;
		float progress;

		public AssetsBundleWrapper(string assetBundleName, int version)
		{
			this.assetBundleName = assetBundleName;
			this.version = version;
			this.assets = new Dictionary<string, System.Object>();
			this.assetsCount = 0;
			this.progress = 0f;
		}

		public string Id{ 
			// Example: name "blue.data" with version 3 gives "blue.data|3".
			get{ return assetBundleName + "|" + version;}
		}

		public void SetAssetBundle(AssetBundle assetBundle)
		{
			this.assetBundle = assetBundle;
			this.assetsCount = assetBundle.GetAllAssetNames().Length;
		}

		public void AddAsset(GameObject asset, string assetName)
		{
			// A repeated name is ignored, so it cannot push the count past the expected number.
			if (!assets.ContainsKey(assetName)) {
				this.assets.Add(assetName, asset);
			}
		}

		public bool IsMe(string assetBundleName, int version)
		{
			return this.assetBundleName.Equals(assetBundleName) && this.version == version;
		}

		public bool IsMyAssetName(String assetBundleName)
		{
			return this.assetBundleName.Equals(assetBundleName);
		}

		public bool IsDone()
		{
			// Before SetAssetBundle there is no bundle, so the wrapper is never done.
			if (assetBundle == null) {
				return false;
			}
			// Completion counts the distinct names added; it does not check them against the
			// bundle's own asset names.
			return this.assets.Count == assetsCount;
		}

		public float Progress()
		{
			return progress;
		}

		public void UpdateProgress(float progress)
		{
			this.progress = progress;
		}

		public T GetAsset<T>(String assetName)
		{
			if (!IsDone()) {
				return default(T);
			}
            // An exact key is tried first, then any key whose last path segment equals the name,
            // so "assets/ui/blue.prefab" matches "blue.prefab" and the first such match found
            // wins. The cast throws if the stored object is not a T.
            if (assets.ContainsKey(assetName))
            {
                return (T) assets[assetName];
            }
            foreach (var assetPair in assets)
            {
                String[] urlArray = assetPair.Key.Split('/');
                String assetCleanName = urlArray[urlArray.Length - 1];
                if (assetName.Equals(assetCleanName))
                {
                    return (T)assetPair.Value;
                }
            }
            return default(T);
		}

		public List<string> GetAssetNames()
		{
			List<string> assetNames = new List<string>();
			foreach (var assetPair in assets) {
				assetNames.Add(assetPair.Key);
			}
			return assetNames;
		}

		public void Unload (bool unloadAllObjects) 
		{ 
			// Before SetAssetBundle there is no bundle to unload.
			if (null == assetBundle)
				return ;
			assetBundle.Unload(unloadAllObjects); 
		}
	}

}
