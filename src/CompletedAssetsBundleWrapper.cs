/*
 * A wrapper that reports itself done from creation, with progress 1, no assets and no bundle; its
 * setters and Unload do nothing. Its Id and matching use the same name|version form as
 * AssetsBundleWrapper, so it can be used where a loaded wrapper is expected.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class CompletedAssetsBundleWrapper:IAssetsBundleWrapper
	{
		string assetBundleName;
		int version;

		public CompletedAssetsBundleWrapper(string assetBundleName, int version)
		{
			this.assetBundleName = assetBundleName;
			this.version = version;
		}

		public string Id{ 
			get{ return assetBundleName + "|" + version;}
		}

		public void SetAssetBundle(UnityEngine.AssetBundle assetBundle)
		{
		}

		public void AddAsset(UnityEngine.GameObject asset, string assetName)
		{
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
			return true;
		}

		public float Progress()
		{
			return 1.0f;
		}

		/// <summary>
		/// Always returns default(T), which is null for reference types, so no asset can be read
		/// from it.
		/// </summary>
		public T GetAsset<T>(String assetName)
		{
			return default(T);
		}

		public List<string> GetAssetNames()
		{
			return new List<string>();
		}

		public void Unload (bool unloadAllObjects) { }
	}

}
