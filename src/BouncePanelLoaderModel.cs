/*
 * Makes a panel drop in from local y 800 and overshoot into its final place with an ease-out-back
 * curve over 0.8 s. Hiding eases it back to y 800 over the inherited back time. The covered-panel
 * animations keep the base defaults, which do nothing.
 */
using UnityEngine;

namespace CoreNS
{
	public class BouncePanelLoaderModel : PanelLoaderModel
	{
		public BouncePanelLoaderModel (string _resourceName) : base(_resourceName) {
			initialPosition.y = 800;
			showAnimation = bounceShowAnimation;
			hideAnimation = bounceHideAnimation;
		} 
		public override float AnimationTime {
			get { return 0.8f; }
		}
		void bounceShowAnimation()
		{
			if (null == GameObject) {
				return;
			}
			LeanTween.moveLocalX (GameObject, finalPosition.x, AnimationTime).setEase (LeanTweenType.easeOutBack);
			LeanTween.moveLocalY (GameObject, finalPosition.y, AnimationTime).setEase (LeanTweenType.easeOutBack);
		}

		void bounceHideAnimation()
		{
			if (null == GameObject) {
				return;
			}
			LeanTween.moveLocalX (GameObject, initialPosition.x, AnimationBackTime).setEase (LeanTweenType.easeInOutQuad);
			LeanTween.moveLocalY (GameObject, initialPosition.y, AnimationBackTime).setEase (LeanTweenType.easeInOutQuad);
		}
	}
}
