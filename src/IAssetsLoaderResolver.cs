/*
 * Takes handles through AddHandle and returns a bundle wrapper for a scene name, reporting through
 * a VoidCallback.
 */
using UnityEngine;
using uPromise;

namespace CoreNS
{
	public interface IAssetsLoaderResolver {
		IAssetsBundleWrapper Resolve (string sceneName,VoidCallback callback);
		bool HasToResolveScene(string sceneName);
		void AddHandle(AbstractAssetsLoaderHandle handle);
	}
}
