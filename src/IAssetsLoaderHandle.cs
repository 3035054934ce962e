/*
 * A per-scene handler: CanResolve tests a scene name, and ResolveScene returns a bundle wrapper.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAssetsLoaderHandle{
		bool CanResolve (string sceneName);
		IAssetsBundleWrapper ResolveScene(VoidCallback callback);
	}
}
