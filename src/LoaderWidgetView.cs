/*
 * A busy indicator. Show moves it on screen and disables the panel loader's back button; Hide
 * moves it off to Y 1200, deactivates it and re-enables the button. Show also arms an auto-hide
 * through MyTimer with 11000, clearing any earlier timer so repeated Shows keep only one pending.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LoaderWidgetView : View
	{
		public bool neverHide = false;
		private int timerId = -1;
		
		public Transform ballA;
		public Transform ballB;
		
		public UIWidget widgetBallA;
		public UIWidget widgetBallB;
		
		public LoaderWidgetView () {
		}
		
		[Inject]
		public IPanelLoader panelLoader { get; set; }

		public void Show() {
			if(null == this.gameObject) {return;}
			
			MySprite.Activate(this.gameObject);
			MySprite.setY(gameObject, 0f, -1f);

            MyTimer.clearTimeout(timerId);
            timerId = MyTimer.setTimeout(() => {
                Hide();
            }, 11000, false);

			panelLoader.DisableBackButton();
		}

		public void Hide() {
			// With neverHide set, Hide does nothing, so the widget stays up and the back button
			// stays disabled.
			if(null == this.gameObject || neverHide) {return;}
			MySprite.setY(gameObject, 1200f, -1f);
			MySprite.Deactivate(this.gameObject);

			MyTimer.clearTimeout(timerId);
			panelLoader.EnableBackButton();
		}

		void FixedUpdate () {
			if(null == this.gameObject) {return;}
			
			Vector3 scaleA = this.ballA.localScale;
			// A ball scaled above 1 is drawn at depth 2, in front of the other ball.
			if(scaleA.x > 1) {
				this.widgetBallA.depth = 2;
			} else {
				this.widgetBallA.depth = 1;
			}
			
			Vector3 scaleB = this.ballB.localScale;
			if(scaleB.x > 1) {
				this.widgetBallB.depth = 2;
			} else {
				this.widgetBallB.depth = 1;
			}
		}
	}
}
