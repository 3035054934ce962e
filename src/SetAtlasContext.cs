using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.implicitBind.api;

namespace CoreNS {
    /// <summary>
    /// Context for the atlas setup object. Its only binding runs OnSetAtlasStartCommand on START.
    /// </summary>
    public class SetAtlasContext : MVCSContextBase {
        private IEventGenerator eventGenerator;

        public SetAtlasContext() : base() {
        }

        // This constructor allows the context to be added before app startup (usually on a camera or manager).
        public SetAtlasContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup) {
        }

        protected override void SetupLoaders() {
        }

        // Setup services with strange
        protected override void MapServices() {
        }

        // Inject specific mediators into Unity specific factories
        protected override void MapMediators() {
        }

        protected override void MapCommands() {
            // Once() removes the binding after the first START, so setup runs a single time.
            commandBinder.Bind(ContextEvent.START).To<OnSetAtlasStartCommand>().Once();
        }
    }
}
