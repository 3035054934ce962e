/*
 * Renders TopBarView on register and again, deferred, whenever the session player is saved or
 * changed.
 */
using CoreNS;
using Facebook.Unity;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class TopBarMediator : EventMediator {
        [Inject]
        public TopBarView view { get; set; }
        // Mediation register here

        public override void OnRegister()
        {
            // Initial render before any player event arrives.
            this.view.Init();

            this.dispatcher.AddListener("SESSION_PLAYER_SAVED", this.RefreshView);
			this.dispatcher.AddListener("SESSION_PLAYER_CHANGED", this.RefreshView);
        }
        public override void OnRemove()
        {
            this.dispatcher.RemoveListener("SESSION_PLAYER_SAVED", this.RefreshView);
			this.dispatcher.RemoveListener("SESSION_PLAYER_CHANGED", this.RefreshView);
        }
        // Mediation methods here
        private void RefreshView(IEvent evt)
        {
            // The render is passed to MyTimer.Defer rather than run inside the dispatch.
            MyTimer.Defer(() =>
            {
                view.Render();
            });
        }
    }
}
