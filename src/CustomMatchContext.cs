/*
 * Strange MVCS context for the custom match scene. It pulls services, mediators and commands from
 * the form and challenge loaders, and binds CustomMatchView to its mediator. The START event runs
 * the start command once, and the "submit" event runs the submit command once. The Map methods use
 * the loader fields, so SetupLoaders must have run before them.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace CoreNS
{
	/// <summary>    /// A context for CustomMatch scene.    /// </summary>
	public class CustomMatchContext : MVCSContextBase
	{
		private FormContextLoader formContextLoader;
		private ChallengeContextLoader challengeContextLoader;

		public CustomMatchContext(): base()
		{
		}

		public CustomMatchContext(MonoBehaviour view, bool autoStartup) : base (view, autoStartup)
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

			this.mediationBinder.Bind<CustomMatchView>().To<CustomMatchMediator>();

			this.challengeContextLoader.LoadMediators(this);			
		}

		protected override void MapCommands()
		{
			// Once makes Strange drop each of these bindings after its first firing, so a second
			// START or submit in the same context runs no command.
			this.commandBinder.Bind(ContextEvent.START).To<CustomMatchStartCommand>().Once();
			this.commandBinder.Bind("submit").To<CustomMatchSubmitCommand>().Once();
			this.formContextLoader.LoadCommands(this);
			this.challengeContextLoader.LoadCommands(this);
		}

	}
}
