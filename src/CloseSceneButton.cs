/*
 * Hooks a close button found under a given parent at a fixed child path, so that a click sends the
 * scene controller home. The static Hide hides the same button without needing an instance.
 */
using UnityEngine;

namespace CoreNS
{
	public class CloseSceneButton {
		
		private static string BUTTON_NAME = "CommonSpritesSection/CloseButton";
		
		private GameObject parent;
		private GameObject button;
		
		public CloseSceneButton () {
		}
		
		[Inject]
		public ISceneController sceneController { get; set; }
		
		public void Init(GameObject _parent) {
			parent = _parent;
			
			Transform _button = parent.transform.Find(BUTTON_NAME);
			// If the path is not found, nothing is hooked and no error is raised.
			if(_button != null) {
				button = _button.gameObject;
				UIEventListener.Get(button).onClick = OnClickNGUI;
			}
		}

		void OnClickNGUI(GameObject go) {
			sceneController.GoToHome(null);
		}
		
		public static void Hide (GameObject parent) {
			Transform _button = parent.transform.Find(BUTTON_NAME);
			if(_button != null) {
				MySprite.Hide(_button.gameObject);
			}
		}
	}
}
