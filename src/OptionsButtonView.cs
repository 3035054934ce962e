/*
 * Options button view whose OnPressOptions broadcasts "ON_OPTIONS" on the context-wide dispatcher;
 * its Start and Update hooks do nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class OptionsButtonView : View
	{
			[Inject(ContextKeys.CONTEXT_DISPATCHER)]
			public IEventDispatcher dispatcher { get; set; }

			void Start ()
			{
					
			}
			
		void Update ()
		{
		}

			public void OnPressOptions ()
			{
					dispatcher.Dispatch ("ON_OPTIONS");
			}
	}
}
