/*
 * Sends the panel loader back one step when this object is clicked; Init must run first, because
 * it installs Back as the UIEventListener click handler.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class BackButtonView : View {
			[Inject(ContextKeys.CONTEXT_DISPATCHER)]
			public IEventDispatcher dispatcher { get; set; }
			[Inject]
			public IPanelLoader panelLoader { get; set; }

			public void Init(){
					// This assignment replaces any click handler already set on this object rather
					// than chaining to it.
					UIEventListener.Get(this.gameObject).onClick = Back; 
			}

			public void Back(GameObject go){
					panelLoader.Back ();
			}
	}
}
