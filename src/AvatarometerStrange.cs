/*
 * Scene entry point: on Awake it creates the avatar editor context with auto startup and starts
 * it.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class AvatarometerStrange : ContextViewBase
	{
		public GameObject panelLoaderGameObjectBase;
		
		public AvatarometerStrange ()
		{
		}
		
		void Awake ()
		{
			context = new AvatarometerContext(this, true);
			context.Start();
		}
	}
}
