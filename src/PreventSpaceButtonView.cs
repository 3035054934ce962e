/*
 * On the web player only, inserts a space at the cursor when a key event leaves the input's value
 * unchanged and the key was Space.
 */
using UnityEngine;
using strange.extensions.mediation.impl;


namespace CoreNS
{
	public class PreventSpaceButtonView : View
	{
		public UIInput input;
		string text = string.Empty;

		public PreventSpaceButtonView () {
		}

		[Inject]
		public IPlatformInfo platform { get; set; }
		
		void Start() {
			text = input.value;
		}

		void OnGUI() {
			if(platform == null) {return;}
			if(!platform.IsWebPlayer()) { return; }
			
			Event e = Event.current;
			if(!e.isKey) {
				return;
			}
			
			string newtext = input.value;
			// A changed value means the key was already applied, so the new value is recorded and
			// nothing is inserted.
			if(!text.Equals(newtext)) {
				this.text = newtext;
				return;
			}
			
			if (e.keyCode == KeyCode.Space) {
				int cursorPosition = input.cursorPosition;
				// For example, "ab" with the cursor at 1 becomes "a b"; the two Replace calls then
				// collapse runs of up to four spaces to one.
				newtext = newtext.Insert(cursorPosition, " ");
				newtext = newtext.Replace("  ", " ").Replace("  ", " ");
				input.value = newtext;
			}
		}
	}
}
