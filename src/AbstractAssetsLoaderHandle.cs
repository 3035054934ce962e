/*
 * Base for handles that each take one scene name: after injection each registers with the
 * resolver, which matches names exactly. ResolveScene stores the callback before the subclass's
 * Resolve runs, and ExecuteCallback invokes it once and then clears it.
 */
using System;
using Debug = UnityEngine.Debug;
using UnityEngine;

namespace CoreNS
{
	public abstract class AbstractAssetsLoaderHandle: IAssetsLoaderHandle
	{
		protected VoidCallback callback;

		[Inject]
		public IAssetsLoaderResolver assetsLoaderResolver{ get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager{ get; set; }

		[PostConstruct]
		public void RegisterResolver()
		{
			assetsLoaderResolver.AddHandle(this);
		}

		public bool CanResolve(string sceneName)
		{
			return sceneName.Equals(SceneNameToHandle);
		}

		public IAssetsBundleWrapper ResolveScene(VoidCallback callback)
		{
			this.callback = callback;
			return Resolve();
		}

		protected void ExecuteCallback()
		{
			callback();
			callback = null;
		}

		protected abstract string SceneNameToHandle{get;}

		protected abstract IAssetsBundleWrapper Resolve();

	}
}
