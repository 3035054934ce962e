/*
 * Creates and starts the login context for this scene object on Awake.
 */
using UnityEngine;

namespace CoreNS { 
	public class LoginStrange : ContextViewBase {
		
		private void Awake() {
			context = new LoginContext(this, true);
			context.Start();
		}
	}
}
