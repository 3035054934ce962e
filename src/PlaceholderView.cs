/*
 * Shows a placeholder while the watched UIInput is empty and hides it once the input has text,
 * rechecking on every FixedUpdate.
 */
using UnityEngine;

namespace CoreNS
{
	public class PlaceholderView : MonoBehaviour {
		
		public UIInput label;
		
		public PlaceholderView () {
		}
		
		void FixedUpdate () {
			if (string.Empty == label.value) {
				Show(label.isSelected);
			} else {
				Hide ();
			}
		}
		
		public void Show(bool isSelected) {
			
			float alpha;
			if (isSelected) {
				// A focused, empty input dims the placeholder to 0.35 alpha instead of hiding it.
				alpha = 0.35f;
			} else {
				alpha = 1;
			}
				
			// Only the first component found in this order gets the alpha; any later ones on the
			// same object are left unchanged.
			if(null != GetComponent<UISprite>()) {
				GetComponent<UISprite>().alpha = alpha;
				
			} else if(null != GetComponent<UI2DSprite>()) {
				GetComponent<UI2DSprite>().alpha = alpha;
			
			} else if(null != GetComponent<UIPanel>()) {
				GetComponent<UIPanel>().alpha = alpha;
			
			} else if(null != GetComponent<UIWidget>()) {
				GetComponent<UIWidget>().alpha = alpha;

			} else if(null != GetComponent<UILabel>()) {
				GetComponent<UILabel>().alpha = alpha;
					
			}
		}
		
		public void Hide() {
			// Hide checks the same components in the same order and sets the alpha to 0.
			if(null != GetComponent<UISprite>()) {
				GetComponent<UISprite>().alpha = 0;
				
			} else if(null != GetComponent<UI2DSprite>()) {
				GetComponent<UI2DSprite>().alpha = 0;
			
			} else if(null != GetComponent<UIPanel>()) {
				GetComponent<UIPanel>().alpha = 0;
			
			} else if(null != GetComponent<UIWidget>()) {
				GetComponent<UIWidget>().alpha = 0;

			} else if(null != GetComponent<UILabel>()) {
				GetComponent<UILabel>().alpha = 0;
					
			}
		}
	}
}
