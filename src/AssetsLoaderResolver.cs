/*
 * Holds the registered scene handles and passes each scene load to one whose scene name matches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CoreNS
{
	public class AssetsLoaderResolver:IAssetsLoaderResolver
	{
		HashSet<AbstractAssetsLoaderHandle> handles;

		public AssetsLoaderResolver()
		{
			handles = new HashSet<AbstractAssetsLoaderHandle>();
		}

		/// <summary>
		/// HashSet order is unspecified, so if several handles match, which one runs is not
		/// defined. With no match the callback runs at once and null is returned.
		/// </summary>
		public IAssetsBundleWrapper Resolve(string sceneName, VoidCallback callback)
		{
			foreach (var handle in handles) {
				if (handle.CanResolve(sceneName)) {
					return handle.ResolveScene(callback);
				}
			}
			callback();
			return null;
		}

		public bool HasToResolveScene(string sceneName)
		{
			bool canResolve = false;
			foreach (var handle in handles) {
				if (handle.CanResolve(sceneName)) {
					canResolve = true;
				}
			}
			return canResolve;
		}

		public void AddHandle(AbstractAssetsLoaderHandle handle)
		{
			handles.Add(handle);
		}
	}

}
