/*
 * Defines a StrangeIoC context whose one binding runs StartDebugMatchCommand a single time when
 * the context fires its START event.
 */
using System.Collections; // IEnumerator
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class DebugMatchContext : MVCSContext
	{
		public DebugMatchContext() : base() { }
		public DebugMatchContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
		{
		}
		
		protected override void mapBindings()
		{
			commandBinder.Bind(ContextEvent.START).To<StartDebugMatchCommand>().Once();
		}
	}
}
