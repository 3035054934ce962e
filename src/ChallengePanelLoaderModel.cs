/*
 * Makes a panel appear in place with no show movement, since its show delegate is empty and
 * AnimationTime is 0. It also leaves lower panels visible. On back it slides to the inherited
 * start y of −900 over 0.5 s, and the base class destroys it after the same 0.5 s.
 */
using UnityEngine;

namespace CoreNS
{
	public class ChallengePanelLoaderModel : PanelLoaderModel
	{
		public ChallengePanelLoaderModel (string _resourceName) : base(_resourceName) {
			showAnimation = bounceShowAnimation;
			hideAnimation = bounceHideAnimation;
		}
		public override float AnimationTime {
			get { return 0f; }
		}
		public override float AnimationBackTime {
			get { return 0.5f; }
		}
		public override bool HasToHideLowerPanels {
			get { return false; }
		}

 		void bounceShowAnimation()
		{
		}

		void bounceHideAnimation()
		{
			LeanTween.moveLocalY (GameObject, initialPosition.y, AnimationBackTime).setEase (LeanTweenType.easeInOutQuad);
		}
	}
}
