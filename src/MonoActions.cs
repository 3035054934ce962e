/*
 * Gives a UI object a pressed look by nudging its local position while it is held, and putting it
 * back on release or drag out. Each shift starts from the position saved in Start, so repeated
 * presses never add up.
 */
using UnityEngine;

namespace CoreNS {
	public class MonoActions : MonoBehaviour {
        Vector3 originalPosition;
        bool isPressed = false;
        public bool move2Px;
        public bool justVertical;
		// Use this for initialization
		void Start () {
            // Saved once here; every later shift and reset uses this value, so moving the object
            // elsewhere after Start is undone by the next press or release.
            originalPosition = gameObject.transform.localPosition;
		}	
        public void onPressed()
        {
            this.isPressed = true;
            ShiftPosition();
        }
        public void onReleased()
        {
            this.isPressed = false;
            ResetPosition();
        }
        public void onDragOver()
        {
            // Dragging back over the object re-applies the shift only while the press that began
            // on it is still held.
            if( this.isPressed ) {
                ShiftPosition();
            }
        }
        public void onDragOut()
        {
            ResetPosition();
        }
        private void ShiftPosition()
        {
            Vector3 newPosition = this.originalPosition;
            // Vertical mode moves 2.5 units down; otherwise the object moves 1 right and 1 down.
            if (justVertical) {
                newPosition.y -= 2.5f;
            } else {
                newPosition.x += 1f;
                newPosition.y -= 1f;
            }
            gameObject.transform.localPosition = newPosition;
        }
        private void ResetPosition()
        {
            gameObject.transform.localPosition = originalPosition;
        }
	}
}
