/*
 * A progress bar overlay. Show brings it on screen, resets progress, fades the bar in over half a
 * second and arms an auto-hide through MyTimer with 10000. Hide moves it off screen, deactivates
 * it, clears the timer and makes the bar transparent at once.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LoadingWidgetView : View
	{
		private const int MIN_WIDTH = 40;
		private const int MAX_WIDTH = 502;
		
		public UISprite bar;
		public UISprite barBackground;
		
		private int timerId = -1;
		
		public LoadingWidgetView () {
		}
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		public void Init() {
			UpdateProgress(0);
		}

		public void Show() {
			if(null == this.gameObject) {return;}
			
			MySprite.Activate(this.gameObject);
			MySprite.setY(gameObject, 0f, -1f);

			MyTimer.clearTimeout(timerId);
			timerId = MyTimer.setTimeout(() => {
				Hide();
			}, 10000, false);
			
			panelLoader.DisableBackButton();
			
			UpdateProgress(0);
			TweenAlpha.Begin(bar.gameObject, 0.5f, 1f, 0f);
			TweenAlpha.Begin(barBackground.gameObject, 0.5f, 1f, 0f);
		}

		public void Hide() {
			if(null == this.gameObject) {return;}
			MySprite.setY(gameObject, 1200f, -1f);
			MySprite.Deactivate(this.gameObject);

			MyTimer.clearTimeout(timerId);
			UpdateProgress(0);
			TweenAlpha.Begin(bar.gameObject, 0f, 0f, 0f);
			TweenAlpha.Begin(barBackground.gameObject, 0f, 0f, 0f);
			
			if(panelLoader != null) {
				panelLoader.EnableBackButton();
			}
		}
		
		public void UpdateProgress(float progress) {
			if(null == this.gameObject) {return;}

			// For example, progress 0.5 gives 40 + 251 = 291 and 1.0 gives 542; for any progress
			// of 0 or more, the width stays at 40 or above.
			int delta = (int) (MAX_WIDTH * progress);
			bar.width = MIN_WIDTH + delta;
		}
	}
}
