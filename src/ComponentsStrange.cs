/*
 * Context view that, on Awake, builds a ComponentsContext rooted on itself and starts it right
 * away.
 */
using strange.extensions.context.impl;
using UnityEngine;

namespace CoreNS{
	public class ComponentsStrange : ContextViewBase {
		void Awake() {
				this.context = new ComponentsContext (this, true);
				context.Start ();
		}

	}
}
