/*
 * Unity entry point for the home scene: on Awake it creates a HomeContext on this object and
 * starts it at once.
 */
namespace CoreNS
{
	using strange.extensions.command.api;
	using UnityEngine;
	using strange.extensions.context.api;
	using strange.extensions.command.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class HomeStrange : ContextViewBase
	{
		public HomeStrange()
		{

		}

		private void Awake()
		{
			context = new HomeContext(this, true);
			context.Start();
		}
	}
}
