/*
 * Panel model whose start and final positions are both (0, 0), so the default slide moves nothing
 * over its 0.1 s. The panels beneath stay visible.
 */
using UnityEngine;

namespace CoreNS
{
	public class NoAnimationNoHidePrevPanelLoaderModel : PanelLoaderModel
	{
		public NoAnimationNoHidePrevPanelLoaderModel (string _resourceName) : base(_resourceName) {
			initialPosition.y = 0;
			finalPosition.y = 0;
		}
		public override float AnimationTime {
			get { return 0.1f; }
		}
		public override bool HasToHideLowerPanels {
			get { return false; }
		}
    }
}
