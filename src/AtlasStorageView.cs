/*
 * Points a shared reference atlas at the active design's atlas. Init requests the bundle named
 * after the active design at the app cache version, and the callback swaps in the atlas from that
 * bundle.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class AtlasStorageView:View
	{
		[Inject]
		public IDesignManager designManager{get;set;}

		[Inject]
		public IAssetsBundleManager assetsBundleManager {get;set;}

		[Inject]
		public ApplicationConfiguration appConfig{ get;set; }

		public UIAtlas layoutReferenceAtlas;

		public AtlasStorageView()
		{
			
		}

		public void Init()
		{
			ChangeDesign ();
		}

		private void ChangeDesign()
		{
			var activeDesign = designManager.GetActiveDesign();
			var designPosition = designManager.GetDesignPosition (activeDesign) -1;
			assetsBundleManager.LoadAssetBundle(activeDesign.Name, appConfig.AppCacheVersion, LoadAssetbundles);
		}

        private void LoadAssetbundles(IAssetsBundleWrapper wrapper)
		{
            IDesign design = designManager.GetActiveDesign();
            // The active design is read again here, and its "<name>.prefab" asset supplies the
            // UIAtlas; setting replacement makes widgets that use the reference atlas draw from
            // this one.
            UIAtlas designAtlasAsset = wrapper.GetAsset<GameObject>(design.Name + ".prefab").GetComponent<UIAtlas>();
            layoutReferenceAtlas.replacement = designAtlasAsset;
		}
	}

}
