/*
 * A checkbox that flips Value when a press is released and dispatches "change" with that value. It
 * redraws its sprite from Value on every FixedUpdate.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class CheckBoxStandaloneView : EventView
	{
		public bool Value { get; private set; }
		private UISprite checkboxSprite;
		
		public bool defaultValue = true;

		public void Init() {
			Value = defaultValue;
			UIEventListener.Get(gameObject).onPress = OnPressCheckbox;
		}

		void FixedUpdate() {
			if(null == GetSprite()) {
				return;
			}
			
			if(this.Value) {
				GetSprite().spriteName = "checkbox-checked";
			} else {
				GetSprite().spriteName = "checkbox-unchecked";
			}
		}

		public void OnPressCheckbox(GameObject go, bool state) {
			// Value flips only on release, but "change" is dispatched on both press and release,
			// each time carrying the current value.
			if(!state) {
				this.Value = !this.Value;
			}
			dispatcher.Dispatch("change", this.Value);
		}

		private UISprite GetSprite() {
			if(null == checkboxSprite) {
				checkboxSprite = GetComponent<UISprite>();
			}
			
			return checkboxSprite;
		}
	}
}
