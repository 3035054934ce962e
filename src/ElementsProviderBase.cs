/*
 * A lazily created singleton that finds the "UI Root" object by name on first use and caches it,
 * along with its UIRoot component.
 */
using UnityEngine;

namespace CoreNS
{
	public class ElementsProviderBase
	{
		
		private static ElementsProviderBase _instance;
		private const string UI_ROOT_NAME = "UI Root";
		
		private UIRoot _uiRootComponent;
		private GameObject _uiRootObject;
		
		public ElementsProviderBase ()
		{
		}
		
		public static ElementsProviderBase GetInstance() {
			if(_instance == null) {
				_instance = new ElementsProviderBase();
			}
			return _instance;
		}
	
		public GameObject UIRoot() {
			// Unity's overloaded == treats a destroyed object as null, so the root is searched for
			// again after the cached one is destroyed.
			if(_uiRootObject == null) {
				_uiRootObject = GameObject.Find(UI_ROOT_NAME);
			}
			return _uiRootObject;
		}

		public T GetUIRootComponent<T>() where T : Component {
			if(null == UIRoot()) {
				// When no root exists, the caller gets null for any T.
				return (T) (object) null;
			}
			return this.UIRoot().GetComponent<T>();
		}

		public UIRoot GetUIRootComponent() {
			if(_uiRootComponent == null) {
				_uiRootComponent = this.GetUIRootComponent<UIRoot>();
			}
			return _uiRootComponent;
		}
	}
}
