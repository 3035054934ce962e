/*
 * Match scene entry point. It loads the DebugMatch level instead when the core context has not
 * loaded; otherwise it creates and starts GameContext.
 */
using UnityEngine;
using strange.extensions.context.impl;
using CoreNS;

namespace GameNS {
	public class GameStrange : ContextView {
		public GameStrange () : base() {}

		void Awake() {
			if(!CoreContext.isLoaded){
				Application.LoadLevel("DebugMatch");
				// Returning here keeps GameContext from starting without the core context.
				return;
			}

			context = new GameContext(this, true);
			context.Start();
		}
	}
}
