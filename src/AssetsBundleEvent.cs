/*
 * Read-only payload for the bundle request event; LoadAssetBundle fills it with the .data-suffixed
 * name and the version.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.impl;

namespace CoreNS
{
	public class AssetsBundleEvent
	{
		string assetBundleName;
		int version;

		public AssetsBundleEvent(string assetBundleName, int version)
		{
			this.assetBundleName = assetBundleName;
			this.version = version;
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
	}

}
