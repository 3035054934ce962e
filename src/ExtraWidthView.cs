/*
 * Logs an error trace naming its game object when it starts.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class ExtraWidthView : MonoBehaviour {
		
		public ExtraWidthView () {
		}

		void Start () {
			MyTrace.errorTrace("ExtraWidthView: No deberiamos llegar aqui nunca: " + gameObject.name);
		}
		
		private bool IsExtraPanoramic() {
			// True when the screen is wider than 16:9: 2560×1080 gives 23040 > 17280, while
			// 1920×1080 ties and is false.
			return 9 * Screen.width > 16 * Screen.height;
		}
	}
}
