/*
 * Turns rate requests into context-dispatcher events: each method dispatches the matching
 * HomeEvents constant, and whatever listens for it opens the panel.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
	public class RateAppViewService
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		public RateAppViewService ()
		{}

        public void OpenAndroidRatePanel()
        {
            dispatcher.Dispatch(HomeEvents.OPEN_RATE_ANDROID);
        }

        public void OpenIosRatePanel() {
            dispatcher.Dispatch(HomeEvents.OPEN_RATE_IOS);
        }
	}
}
