/*
 * Strange MVCS context for the custom players scene. It pulls services, mediators and commands
 * from the form and challenge loaders, and binds CustomPlayerView to its mediator. START runs the
 * start command once, and "submit" runs the submit command once. The Map methods use the loader
 * fields, so SetupLoaders must have run before them.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace CoreNS
{
	/// <summary>    /// A context for CustomPlayer scene.    /// </summary>
	public class CustomPlayerContext : MVCSContextBase
	{
		private FormContextLoader formContextLoader;
		private ChallengeContextLoader challengeContextLoader;

		public CustomPlayerContext(): base()
		{
		}

		public CustomPlayerContext(MonoBehaviour view, bool autoStartup) : base (view, autoStartup)
		{
		}

		protected override void SetupLoaders ()
		{
			this.formContextLoader = new FormContextLoader();
			this.challengeContextLoader = new ChallengeContextLoader();
		}

		protected override void MapServices ()
		{
			this.formContextLoader.LoadServices(this);
			this.challengeContextLoader.LoadServices(this);			
		}

		protected override void MapMediators()
		{
			this.formContextLoader.LoadMediators(this);

			this.mediationBinder.Bind<CustomPlayerView>().To<CustomPlayerMediator>();

			this.challengeContextLoader.LoadMediators(this);			
		}

		protected override void MapCommands()
		{
			// Once makes each of these bindings fire a single time per context.
			this.commandBinder.Bind(ContextEvent.START).To<CustomPlayerStartCommand>().Once();
			this.commandBinder.Bind("submit").To<CustomPlayerSubmitCommand>().Once();
			this.formContextLoader.LoadCommands(this);
			this.challengeContextLoader.LoadCommands(this);
		}

	}
}
