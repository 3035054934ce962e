/*
 * Exit button view whose OnPressExit broadcasts "ON_EXIT" on the context-wide dispatcher, leaving
 * the response to whatever listens for that event.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ExitButtonView : View
	{
			[Inject(ContextKeys.CONTEXT_DISPATCHER)]
			public IEventDispatcher contextDispatcher { get; set; }

			void Start ()
			{
					
			}

			public void OnPressExit ()
			{
					contextDispatcher.Dispatch ("ON_EXIT");
			}
	}
}
