/*
 * Turns a panel model into a fade instead of a slide. The constructor replaces all four animation
 * delegates of the base model with alpha tweens, so PanelLoader's show, hide and covered-panel
 * steps all become fades. An incoming panel sits at y 0 and is made transparent at once, then
 * fades in after a short delay. The panel beneath fades out while shrinking to half scale, and it
 * fades and scales back up when it is revealed again.
 */
using UnityEngine;

namespace CoreNS
{
	public class AlphaPanelLoaderModel : PanelLoaderModel
	{
		public AlphaPanelLoaderModel (string _resourceName) : base(_resourceName) {
			// The panel fades in place, so it starts at the final y of 0 instead of below the
			// screen.
			initialPosition.y = 0;
			showAnimation = alphaShowAnimation;
			hideAnimation = alphaHideAnimation;
			showPrevPanelAnimation = alphaShowPrevPanelAnimation;
			hidePrevPanelAnimation = alphaHidePrevPanelAnimation;
		}
		public virtual float AnimationTime {
			get { return 0.5f; }
		}
		public virtual float AnimationBackTime {
			get { return 0.5f; }
		}

		void alphaShowAnimation()
		{
			if (null == GameObject) {
				return;
			}
			MySprite.setY (GameObject, 0);
			// This zero-length tween hides the panel straight away. The fade to full alpha then
			// starts 100 ms later from that transparent state.
			TweenAlpha.Begin (GameObject, 0f, 0, 0f);
			MyTimer.setTimeout (delegate {
				try {
					TweenAlpha.Begin (GameObject, AnimationTime, 1, 0).method = UITweener.Method.EaseInOut;
				}catch{

				}
			}, 100);
		}
		void alphaHideAnimation()
		{
			if (null == GameObject) {
				return;
			}
			TweenAlpha.Begin (GameObject, AnimationTime, 0, 0).method = UITweener.Method.EaseInOut;
		}
		void alphaShowPrevPanelAnimation(UnityEngine.GameObject prevPanel)
		{
			if (null == prevPanel) {
				return;
			}
			MyTimer.setTimeout (delegate {
				try {
					// Both the covered-panel tweens run for 80% of AnimationTime: 0.4 s with the
					// default 0.5 s.
					TweenAlpha.Begin (prevPanel, AnimationTime * 0.8f, 1, 0).method = UITweener.Method.EaseInOut;
					LeanTween.scale (prevPanel, new Vector3(1, 1, 1), AnimationTime * 0.8f).setEase (LeanTweenType.easeInOutQuad);
				}catch{

				}
			}, 25);
		}
		void alphaHidePrevPanelAnimation(UnityEngine.GameObject prevPanel)
		{
			if (null == prevPanel) {
				return;
			}
			MyTimer.setTimeout (delegate {
				TweenAlpha.Begin (prevPanel, AnimationTime * 0.8f, 0, 0).method = UITweener.Method.EaseInOut;
				// This shrinks the covered panel to half size while it fades.
				// alphaShowPrevPanelAnimation later scales it back to 1.
				LeanTween.scale (prevPanel, new Vector3(0.5f, 0.5f, 1), AnimationTime * 0.8f).setEase (LeanTweenType.easeInOutQuad);
			}, 10);
		}
	}
}
