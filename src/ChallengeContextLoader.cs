/*
 * Loads the challenge feature into an MVCS context by layering its bindings on top of a form
 * context loader. Each Load method first delegates to a lazily created FormContextLoader. It then
 * adds challenge view-to-mediator bindings or event-to-command bindings. One FormContextLoader
 * instance is shared by all three Load calls on the same loader.
 */
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ChallengeContextLoader : IContextLoader
	{
		private FormContextLoader formContextLoader;
		
		public ChallengeContextLoader ()
		{
		}
		
		public void LoadServices (MVCSContext context)
		{
			FormContext().LoadServices(context);
		}
		
		public void LoadMediators (MVCSContext context)
		{
			FormContext().LoadMediators(context);
			
			context.mediationBinder.Bind<ChallengeWidgetView>().To<ChallengeWidgetMediator>();
			context.mediationBinder.Bind<CustomChallengeWidgetView>().To<CustomChallengeWidgetMediator>();
			context.mediationBinder.Bind<CustomChallengeFormView>().To<CustomChallengeFormMediator>();
			context.mediationBinder.Bind<ChallengeGamesModeView>().To<NullMediator>();
			context.mediationBinder.Bind<ChallengeSelectPlayerView>().To<NullMediator>();
			context.mediationBinder.Bind<CustomChallengePlayerView>().To<CustomChallengePlayerMediator>();
			context.mediationBinder.Bind<ChallengeAddOnlinePlayerView>().To<ChallengeAddOnlinePlayerMediator>();
			context.mediationBinder.Bind<CustomChallengeGamesModeView>().To<CustomChallengeGamesModeMediator>();
			context.mediationBinder.Bind<HoverCustomChallengeView>().To<HoverCustomChallengeMediator>();
			
			// The checkbox mediator is bound only when no binding for that view exists yet. This
			// way, a binding already made by another loader in the same context is left in place
			// rather than bound a second time.
			if (context.mediationBinder.GetBinding<CheckBoxStandaloneView>() == null) {
				context.mediationBinder.Bind<CheckBoxStandaloneView>().To<CheckBoxStandaloneMediator>();
			}
		}
		
		public void LoadCommands (MVCSContext context)
		{
			FormContext().LoadCommands(context);
			// Maps the standard and custom challenge start events and the challenge-received event
			// to their commands.
			context.commandBinder.Bind("START_CHALLENGE_PLAYER").To<OnChallengeStartCommand>();
			context.commandBinder.Bind("START_CUSTOM_CHALLENGE_PLAYER").To<OnCustomChallengeStartCommand>();
			context.commandBinder.Bind("CHALLENGE_RECEIVED").To<OnChallengeReceiveOpenChallengeViewCommand>();
		}
		
		private FormContextLoader FormContext ()
		{
			// Creates the form loader on first use and returns the same instance afterwards.
			if (formContextLoader == null) {
				formContextLoader = new FormContextLoader();
			}
			
			return formContextLoader;
		}
	}
}
