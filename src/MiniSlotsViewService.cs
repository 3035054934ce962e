/*
 * Opens the mini slots by dispatching the "MiniSlotsEvents_OPEN" event on the context dispatcher.
 */
using CoreNS;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS {
public class MiniSlotsViewService {

	[Inject(ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher dispatcher { get; set; }

	public void OpenMiniSlots() {
		dispatcher.Dispatch("MiniSlotsEvents_OPEN");
	}

}
}
