/*
 * Renders SessionPlayerCoinsView on register and again on each SESSION_PLAYER_CHANGED event,
 * calling Render directly rather than deferring it.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class SessionPlayerCoinsMediator : EventMediator {
        [Inject]
        public SessionPlayerCoinsView view { get; set; }
        // Mediation register here

        public override void OnRegister()
        {
            // Initial render before any change event arrives.
            this.view.Init();
			dispatcher.AddListener("SESSION_PLAYER_CHANGED", this.OnSessionPlayerChanged);
        }
        public override void OnRemove()
        {
			this.dispatcher.RemoveListener("SESSION_PLAYER_CHANGED", this.OnSessionPlayerChanged);
        }
        // Mediation methods here
        private void OnSessionPlayerChanged()
        {
            this.view.Render();
        }
    }
}
