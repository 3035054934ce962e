/*
 * Calls the panel loader's Back on each frame the Escape key goes down, once the loader has been
 * injected.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class EscapeButton : View {
		
		public EscapeButton () {
		}

		[Inject]
		public IPanelLoader panelLoader { get; set; }
		
		void Update () {
			if(panelLoader == null) {return;}
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				panelLoader.Back();
			}
		}
	}
}
