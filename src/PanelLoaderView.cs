/*
 * View that only holds an injected panel loader; its Init does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class PanelLoaderView : View {
		
		[Inject]
		public IPanelLoader panelLoader { get; set;} 

		public PanelLoaderView() {			
		}

		public void Init()
		{
		}
	}
}
