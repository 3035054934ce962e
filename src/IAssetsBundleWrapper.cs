/*
 * Wraps one Unity AssetBundle. It can also take single GameObjects by name, reports whether
 * loading is done and its progress, and returns assets by name and type.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace CoreNS
{
	public interface IAssetsBundleWrapper{
		string Id {get;}
		void SetAssetBundle(AssetBundle assetBundle);
		void AddAsset(GameObject asset,string assetName);
		bool IsMe(string assetBundleName,int version);
		bool IsMyAssetName (string assetBundleName);
		bool IsDone();
		float Progress();
		T GetAsset<T>(string assetName);
		List<string> GetAssetNames();
		void Unload (bool unloadAllObjects);

	}
}
