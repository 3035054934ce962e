/*
 * Reacts to finished bundle downloads by handing the bundle, its name and its version to the
 * loader view, which extracts the bundle's assets into the bundle manager.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AssetsBundleLoaderMediator : EventMediator
	{
		[Inject]
		public AssetsBundleLoaderView view{get; set;}

		public override void OnRegister()
		{
			view.Init ();
			dispatcher.AddListener(AssetsEvents.ASSET_BUNDLE_DOWNLOADED, OnAssetBundleDownloaded);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(AssetsEvents.ASSET_BUNDLE_DOWNLOADED, OnAssetBundleDownloaded);
		}

		private void OnAssetBundleDownloaded(IEvent evt)
		{
			// The event data must be an AssetsBundleDownloadedEvent, or the cast throws.
			AssetsBundleDownloadedEvent assetBundle = (AssetsBundleDownloadedEvent)evt.data;
			view.LoadAssetBundle (assetBundle.AssetBundleName, assetBundle.Version, assetBundle.AssetBundle);
		}
	}
}
