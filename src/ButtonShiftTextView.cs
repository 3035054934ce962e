/*
 * Shifts a text object 2 right and 2 down while its parent is pressed, by assigning the parent's
 * NGUI press and drag listeners in Init. The rest position is read once in Init. Dragging off the
 * parent restores that position, and dragging back on shifts the text again while the press lasts.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ButtonShiftTextView : View
	{
		private Vector2 position = Vector2.zero;
		private bool pressed = false;
		
		public ButtonShiftTextView () {
		}
		
		public void Init() {
			position = MySprite.getXY(this.gameObject);
			GameObject parent = this.gameObject.transform.parent.gameObject;
			// These are assignments, so they replace any handler already set on the parent.
			UIEventListener.Get(parent).onPress = OnClickNGUI;
			UIEventListener.Get(parent).onDragOut = OnDragOutHGUI;
			UIEventListener.Get(parent).onDragOver = OnDragOverHGUI;
		}

		public void OnClickNGUI(GameObject go, bool state) {
			if(state) {
				float x = position.x + 2;
				float y = position.y - 2;
				
				MySprite.setXY(this.gameObject, x, y, -1f);
				pressed = true;
			} else {
				MySprite.setXY(this.gameObject, position);
				pressed = false;
			}
		}
		
		public void OnDragOutHGUI(GameObject go) {
			if(pressed) {
				MySprite.setXY(this.gameObject, position);
			}
		}

		public void OnDragOverHGUI(GameObject go) {
			if(pressed) {
				float x = position.x + 2;
				float y = position.y - 2;
				
				MySprite.setXY(this.gameObject, x, y, -1f);
			}
		}
	}
}
