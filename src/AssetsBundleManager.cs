/*
 * Keeps one wrapper per bundle name and version, and runs a caller's callback once that bundle and
 * all its assets are in. LoadAssetBundle adds the .data suffix, then either reuses a wrapper with
 * the same Id or creates one and dispatches a request event. An outside loader then calls
 * AddAssetBundle and AddAsset for each asset, and each of these runs the callback when the wrapper
 * reports done. Callbacks sit in a dictionary keyed by wrapper Id and are removed after running.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class AssetsBundleManager:IAssetsBundleManager, IAssetsBundleAggregator
	{

		const string ASSETBUNDLE_EXTENSION=".data";

		List<IAssetsBundleWrapper> assetsBundles;
		/// <summary>
		/// Holds one callback per wrapper Id; while a callback is stored for an Id, AddCallbak
		/// keeps it and does not store a newer one.
		/// </summary>
		Dictionary<string, AssetBundleCallback> callbacks;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher{ get; set; }

		public AssetsBundleManager()
		{
			assetsBundles = new List<IAssetsBundleWrapper>();
			callbacks = new Dictionary<string, AssetBundleCallback>();
		}

		public bool isCached(string assetBundleName, int version)
		{
			// Example: "blue" with version 3 is checked as "blue.data".
			if (!assetBundleName.EndsWith(ASSETBUNDLE_EXTENSION)) {
				assetBundleName = assetBundleName + ASSETBUNDLE_EXTENSION;
			}
			return Caching.IsVersionCached(assetBundleName, version);
		}

		public IAssetsBundleWrapper LoadAssetBundle(string assetBundleName, int version, AssetBundleCallback callback)
		{
			if (!assetBundleName.EndsWith(ASSETBUNDLE_EXTENSION)) {
				assetBundleName = assetBundleName + ASSETBUNDLE_EXTENSION;
			}
			IAssetsBundleWrapper wrapper= new AssetsBundleWrapper(assetBundleName, version);

			// Matching is by Id, name plus version, so the wrapper built here only for comparing
			// is then swapped for the stored one.
			if (assetsBundles.Exists(delegate (IAssetsBundleWrapper wrapperNode) {
				return wrapperNode.Id.Equals(wrapper.Id);
			})) {
				AddCallbak(callback, wrapper);
                wrapper = Find(assetBundleName, version);
				// A bundle that has already finished loading runs the callback at once, and no
				// request is dispatched again.
				if (wrapper.IsDone()) {
					ExecuteCallback(wrapper);
				}
                return wrapper;
            }

			assetsBundles.Add(wrapper);
			AddCallbak(callback, wrapper);
			// Only the first load of a given name and version dispatches this event; repeated
			// loads share the stored wrapper.
			dispatcher.Dispatch(AssetsEvents.REQUEST_ASSET_BUNDLE, new AssetsBundleEvent(assetBundleName, version));
			return wrapper;
		}

		//To add a assetbundle loaded from cache
		public IAssetsBundleWrapper AddAssetBundle(AssetBundle assetBundle, string assetBundleName, int version)
		{
			// The name is not given the .data suffix here, so callers must pass the suffixed name
			// for Find to match. An unknown name or version returns null and dispatches nothing.
			IAssetsBundleWrapper assetBundleWrapper = Find(assetBundleName, version);

			//Is currently not loaging
			if (assetBundleWrapper==null) {
				return null;
			}

			assetBundleWrapper.SetAssetBundle(assetBundle);
			// A bundle that names no asset is done at once.
			if (assetBundleWrapper.IsDone()) {
				ExecuteCallback(assetBundleWrapper);
			}
			// The downloaded event is dispatched after any ready callback has already run.
			dispatcher.Dispatch(AssetsEvents.ASSET_BUNDLE_DOWNLOADED, new AssetsBundleDownloadedEvent(assetBundleName, version, assetBundle));
			return assetBundleWrapper;
		}

		/// <summary>
		/// Progress goes to every stored version of that name, and any exception is discarded.
		/// </summary>
		public void UpdateDownloadProgress(string assetBundleName, float progress)
		{
			try {
				var all = FindAll(assetBundleName);
				all.ForEach(delegate(AssetsBundleWrapper wrapper) {
					wrapper.UpdateProgress(progress);
				});
			} catch (Exception ) {
			}
		}


		public IAssetsBundleWrapper AddAsset(GameObject asset, string assetName, string assetBundleName, int version)
		{
			var assetBundleWrapper = Find(assetBundleName, version);
			if (assetBundleWrapper==null) {
				return null;
			}

			assetBundleWrapper.AddAsset(asset, assetName);

			// Each added asset re-checks completion, so the last expected asset triggers the
			// callback.
			if (assetBundleWrapper.IsDone()) {
				ExecuteCallback(assetBundleWrapper);
			}
			return assetBundleWrapper;
		}

		private void AddCallbak(AssetBundleCallback callback, IAssetsBundleWrapper wrapper)
		{
			if (!callbacks.ContainsKey(wrapper.Id)) {
				callbacks.Add(wrapper.Id, callback);
			}
		}

		private void ExecuteCallback(IAssetsBundleWrapper wrapper)
		{
			if (!callbacks.ContainsKey(wrapper.Id)) {
				return;
			}
			var callback = callbacks[wrapper.Id];
			if (callback!=null) {
				callback(wrapper);
			};

			// The callback is removed after running, so a later completion check for the same Id
			// finds nothing to run.
			RemoveCallback(wrapper);
		}

		private void RemoveCallback(IAssetsBundleWrapper wrapper)
		{
			callbacks.Remove(wrapper.Id);
		}

		private IAssetsBundleWrapper Find(string assetBundleName, int version)
		{
			return assetsBundles.Find(delegate (IAssetsBundleWrapper wrapper) {
				return wrapper.IsMe(assetBundleName, version);
			});
		}

		private IAssetsBundleWrapper Find(string assetBundleName)
		{
			return assetsBundles.Find(delegate (IAssetsBundleWrapper wrapper) {
				return wrapper.IsMyAssetName(assetBundleName);
			});
		}

		private List<AssetsBundleWrapper> FindAll(string assetBundleName)
		{
			return assetsBundles.FindAll(delegate (IAssetsBundleWrapper wrapper) {
				return wrapper.IsMyAssetName(assetBundleName);
			}).ConvertAll(delegate (IAssetsBundleWrapper wrapper) {
				// The cast holds because LoadAssetBundle stores only AssetsBundleWrapper instances
				// in this list.
				return (AssetsBundleWrapper)wrapper;
			});;
		}
	}

}
