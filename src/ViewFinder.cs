/*
 * Finds the scene object named "UI Root" once and keeps it in a static cache. Both static and
 * instance methods expose the object and its components.
 */
using UnityEngine;
using strange.extensions.injector.api;
using CoreNS;

namespace CoreNS {
	public class ViewFinder : IViewFinder {//singleton will be achieved through strange dependency injection

		private const string UI_ROOT_NAME = "UI Root";
		
		private UIRoot _uiRootComponent;

		private static GameObject _uiRootObject;

		public static GameObject GetUIRoot() {
			// Unity's null check is also true after the cached object is destroyed, so the search
			// runs again then.
			if( _uiRootObject == null ){
				_uiRootObject = GameObject.Find( UI_ROOT_NAME );
			}

			return _uiRootObject;
		}

		public static T UIRootComponent<T> () where T : Component {
			GameObject uiRoot = GetUIRoot();
			if( uiRoot != null ){
				return GetUIRoot().GetComponent<T>();
			}
			
			// Returned when no object named "UI Root" exists in the scene.
			return null;
		}

		public GameObject UIRoot(){
			return GetUIRoot ();
		}

		public T GetUIRootComponent<T>() where T : Component {
			return ViewFinder.UIRootComponent<T>();
		}

		public UIRoot GetUIRootComponent() {
			// The instance cache is set only when a UIRoot is found. A null result leaves it
			// empty, so the lookup is retried on the next call.
			if( _uiRootComponent == null ){
				_uiRootComponent = GetUIRootComponent<UIRoot>();
			}

			return _uiRootComponent;
		}
	}
}
