/*
 * Listens for asset bundle requests and passes each request's bundle name and version to the
 * downloader view, which downloads the bundle or reads it from Unity's cache.
 */
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AssetsBundleDownloaderMediator : EventMediator
	{
		[Inject]
		public AssetsBundleDownloaderView view{get; set;}

		public override void OnRegister()
		{
			view.Init ();
			dispatcher.AddListener(AssetsEvents.REQUEST_ASSET_BUNDLE, OnRequestAssetBundle);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(AssetsEvents.REQUEST_ASSET_BUNDLE, OnRequestAssetBundle);
		}

		private void OnRequestAssetBundle(IEvent evt)
		{
			// The event data must be an AssetsBundleEvent; anything else throws on the cast.
			AssetsBundleEvent assetBundle = (AssetsBundleEvent)evt.data;
			view.DownloadAssetBundle (assetBundle.AssetBundleName, assetBundle.Version);
		}
	}
}
