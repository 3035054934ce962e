/*
 * An EventView that also receives the context-wide dispatcher by injection, in addition to the
 * view's own local dispatcher.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ContextEventView : EventView
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }
	}
}
