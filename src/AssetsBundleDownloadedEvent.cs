/*
 * Read-only payload for the downloaded event, built by AssetsBundleManager.AddAssetBundle with the
 * name exactly as its caller passed it, the version and the loaded AssetBundle.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.impl;
using UnityEngine;

namespace CoreNS
{
	public class AssetsBundleDownloadedEvent
	{
		string assetBundleName;
		int version;
		AssetBundle assetBundle;

		public AssetsBundleDownloadedEvent(string assetBundleName, int version, AssetBundle assetBundle)
		{
			this.assetBundleName = assetBundleName;
			this.version = version;
			this.assetBundle = assetBundle;
		}

		public string AssetBundleName
		{
			get
			{
				return assetBundleName;
			}
		}

		public int Version
		{
			get
			{
				return version;
			}
		}

		public AssetBundle AssetBundle
		{
			get
			{
				return assetBundle;
			}
		}
	}

}
