/*
 * Wires a line-mark view to the event dispatcher. It initializes the view on registration,
 * re-renders it whenever console settings change, and unsubscribes on removal.
 */
using strange.extensions.mediation.impl;

namespace CoreNS {
    public class SlotsLineMarkMediator : EventMediator {

        [Inject] public SlotsLineMarkView view { get; set;}

        public override void OnRegister() {
            view.Init();
            dispatcher.AddListener("CONSOLE_SETTINGS_CHANGED", Render);
        }

        public override void OnRemove() {
            dispatcher.RemoveListener("CONSOLE_SETTINGS_CHANGED", Render);
        }

        private void Render() {
            view.Render();
        }

    }
}
