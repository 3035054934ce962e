/*
 * Bootstraps a StrangeIoC context whose only mapped behaviour is running StartNewRoundCommand once
 * when the context starts. ChangeRoundStrange builds that context in Awake and starts it right
 * away, so the round begins as soon as the component wakes.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class ChangeRoundContext : MVCSContextBase
	{
		public ChangeRoundContext() : base() { }
		public ChangeRoundContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
		{
		}
		
		
		protected override void SetupLoaders()
		{
		}
		
		protected override void MapServices()
		{
		}
		
		protected override void MapMediators()
		{}
		
		protected override void MapCommands()
		{
			commandBinder.Bind(ContextEvent.START).To<StartNewRoundCommand>().Once();
		}
	}
	
	
	
	public class ChangeRoundStrange : ContextViewBase
	{
		private void Awake()
		{
			context = new ChangeRoundContext(this, true);
			context.Start();
		}
	}
}
