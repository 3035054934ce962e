/*
 * Hooks a back button found under a parent at a fixed child path. On click, it calls a named
 * method by reflection on a named component of the parent. When no method name was given, it sends
 * the scene controller home instead.
 */
using UnityEngine;
using System.Reflection;

namespace CoreNS
{
	public class ExtraInfoPanel {
		
		private static string BUTTON_NAME = "CommonSpritesSection/BackButton";
		
		private GameObject parent;
		private GameObject button;
		
		private string methodName;
		private string className;
		
		public ExtraInfoPanel () {
		}
		
		[Inject]
		public ISceneController sceneController { get; set; }
		
		public void Init(GameObject _parent, string _methodName="", string _className="") {
			parent = _parent;
			methodName = _methodName;
			className = _className;
			
			Transform _button = parent.transform.Find(BUTTON_NAME);
			if(_button != null) {
				button = _button.gameObject;
				UIEventListener.Get(button).onClick = OnClickNGUI;
			}
		}

		void OnClickNGUI(GameObject go) {
			if(methodName != string.Empty) {
				// GetMethod finds only public methods and Invoke passes no arguments, so the
				// target must be a public parameterless instance method.
				MethodInfo method = parent.GetComponent(className).GetType().GetMethod(methodName);
				if(method != null) {
					method.Invoke(parent.GetComponent(className), null);
				}
			} else {
				sceneController.GoToHome(null);
			}
		}
		
		public static void Hide (GameObject parent) {
			Transform _button = parent.transform.Find(BUTTON_NAME);
			if(_button != null) {
				MySprite.Hide(_button.gameObject);
			}
		}
	}
}
