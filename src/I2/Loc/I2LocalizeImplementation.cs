/*
 * A serialisable callback that invokes a named method on a target component, plus a lazily created
 * singleton `MonoBehaviour`. The singleton lives on a hidden GameObject that is not saved with the
 * scene.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
	[Serializable]
	public class EventCallback
	{
		public MonoBehaviour Target;
		public string MethodName = string.Empty;
		
		public void Execute (UnityEngine.Object Sender = null) 
		{
			// Unity's null test also fails for a destroyed target. `DontRequireReceiver` means a
			// missing method is silently skipped, and nothing is sent outside play mode.
			if (Target && Application.isPlaying)
				Target.SendMessage(MethodName, Sender, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class CoroutineManager : MonoBehaviour
	{		
		private static CoroutineManager mInstance;
		
		public static CoroutineManager pInstance {
			get {
				// Unity's null check also treats a destroyed instance as missing, so a new hidden
				// host is created on the next access.
				if (mInstance == null) {
					var go = new GameObject ("GoogleTranslation");
					go.hideFlags |= HideFlags.HideAndDontSave;
					mInstance = go.AddComponent<CoroutineManager> ();
				}
				return mInstance;
			}
		}
	}
}
