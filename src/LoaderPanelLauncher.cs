/*
 * Exposes loader and loading-progress controls as plain calls, each of which only dispatches a
 * named event on the context dispatcher; listeners elsewhere do the actual showing and hiding.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS{
	public class LoaderPanelLauncher : ILoaderPanelLauncher {

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher{ get; set;}

		public void Show(){
			dispatcher.Dispatch("SHOW_LOADER");
		}

		public void Hide(){
			dispatcher.Dispatch("HIDE_LOADER");
		}

        public void ShowLoading() {
            dispatcher.Dispatch("SHOW_LOADING");
        }

        public void HideLoading() {
            dispatcher.Dispatch("HIDE_LOADING");
        }

        public void UpdateLoadingProgress(float progress) {
            // The progress value travels as the event payload, unchanged.
            dispatcher.Dispatch("UPDATE_LOADING_PROGRESS", progress);
        }
    }
}
