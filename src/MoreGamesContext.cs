/*
 * Sets up the Strange context for the more-games screen. SetupLoaders creates a
 * ChallengeContextLoader. The service, mediator and command hooks then delegate to it, so
 * SetupLoaders has to run before them. MapMediators also binds MoreGamesView to MoreGamesMediator.
 */
using strange.framework.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class MoreGamesContext : MVCSContextBase {

		ChallengeContextLoader challengeContextLoader;

		public MoreGamesContext () {
		}

		public MoreGamesContext (UnityEngine.MonoBehaviour view, bool autoStartup)
			: base (view, autoStartup) {	
		}

		protected override void SetupLoaders () {
			challengeContextLoader = new ChallengeContextLoader ();
		}
		protected override void MapServices () {
			challengeContextLoader.LoadServices (this);
		}
		protected override void MapMediators () {
			mediationBinder.Bind<MoreGamesView>().To<MoreGamesMediator>();
			challengeContextLoader.LoadMediators (this);
		}
		protected override void MapCommands () {
			challengeContextLoader.LoadCommands (this);
		}
	}
}
