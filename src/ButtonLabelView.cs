/*
 * Makes a button label sink while its parent UIButton is pressed. Init records the label's rest
 * position and the parent button. FixedUpdate then polls the button state and moves the label down
 * by offset when pressed, or back to rest otherwise.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ButtonLabelView : View
	{
		private Vector2 position = Vector2.zero;
		private bool pressed = false;
		
		public StaticPanel staticPanel;
		public int offset = 2;
		private UIButton parent;
		
		public UIButtonColor.State lastButtonState;
		
		public ButtonLabelView () {
		}

		public void Init() {
			try {
				position = MySprite.getXY(this.gameObject);

				GameObject _parent = this.gameObject.transform.parent.gameObject;
				if(_parent != null && _parent.GetComponent<UIButton>() != null) {
					parent = _parent.GetComponent<UIButton>();
					lastButtonState = parent.state;
					
					// The pixel-perfect resize is deferred through MyTimer with a delay of 30, and
					// only happens when the parent has a UIButton.
					MyTimer.setTimeout(() => {
						UISprite mySprite = GetComponent<UISprite>();
						if(mySprite != null) {
							mySprite.MakePixelPerfect();
						}
					}, 30, false);
				}
			} catch {
				// Any exception during Init is swallowed and only traced, which leaves parent
				// unset.
				Log.Trace("ERROR");
			}
		}
		
		void FixedUpdate() {
			if(lastButtonState != parent.state) {
				updateState(parent.state);
			}
		}

		public void updateState(UIButtonColor.State buttonState) {
			lastButtonState = parent.state;
			disablePanel();

			if(buttonState == UIButtonColor.State.Pressed) {
				// For example, a rest y of 100 with the default offset of 2 gives 98.
				float y = position.y - offset;

				MySprite.setY(gameObject, y, -1f);
				pressed = true;
			} else {
				MySprite.setY(gameObject, position.y, -1f);
				pressed = false;
			}
		}

		private void disablePanel() {
			if(staticPanel == null) {
				return;
			}
			// Every state change, pressed or released, calls DisableStatic(15) on the panel if one
			// is assigned.
			staticPanel.DisableStatic(15);
		}
	}
}
