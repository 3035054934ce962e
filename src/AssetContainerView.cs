/*
 * Copies the flag atlas assigned in the inspector into the injected AssetContainer when its
 * mediator calls Init.
 */
using UnityEngine;
using strange.extensions.mediation.impl; 

namespace CoreNS
{
	public class AssetContainerView : EventView
	{
		public Sprite GameHomeBackground;
		public UIAtlas flagAtlasReference;

		public AssetContainerView(){}

		[Inject]
		public AssetContainer assetContainer{get; set;}

		public void Init()
		{
			assetContainer.flagAtlasReference = flagAtlasReference;
		}
	}
}
