/*
 * Holds asset references shared across the app; AssetContainerView fills in the flag atlas.
 */
using UnityEngine;

namespace CoreNS
{
	public class AssetContainer {

		public Sprite GameHomeBackground;

		public UIAtlas storeButtons;
		public UIAtlas flagAtlasReference;
		public int StoreAtlasCount = 0;

		public AssetContainer ()
		{

		}

	}
}
