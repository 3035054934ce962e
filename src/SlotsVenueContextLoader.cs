/*
 * Supplies the bindings of a slots venue context: singletons for game state and logic, mediators
 * for the venue's views, and commands for context start and server extension responses. Server
 * requests appear as pairs of events, one for the result and one for an error, whose commands
 * resolve or reject through the shared SlotsManager. LoadCommands creates the event generator, so
 * GenerateExtensionEvent works only after LoadCommands has begun.
 */
using strange.extensions.command.api;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SlotsVenueContextLoader :IContextLoader
	{
		/// <summary>
		/// Assigned only in LoadCommands; null until then.
		/// </summary>
		private IEventGenerator eventGenerator;

		public SlotsVenueContextLoader (){}

		public void LoadServices (MVCSContext context)
		{
			// All services are singletons, so the commands bound below and the venue's mediators
			// reach the same SlotsManager and status objects through injection.
			context.injectionBinder.Bind<SlotsConsoleStatus>().To<SlotsConsoleStatus>().ToSingleton();
			context.injectionBinder.Bind<SlotsManager>().To<SlotsManager>().ToSingleton();
			context.injectionBinder.Bind<SlotsStateMachine>().To<SlotsStateMachine>().ToSingleton();
			context.injectionBinder.Bind<SlotsViewContainer>().To<SlotsViewContainer>().ToSingleton();
			context.injectionBinder.Bind<SlotsController>().To<SlotsController>().ToSingleton();
			context.injectionBinder.Bind<SlotsUserStatus>().To<SlotsUserStatus>().ToSingleton();
			context.injectionBinder.Bind<SlotsSharedStatus>().To<SlotsSharedStatus>().ToSingleton();	
			context.injectionBinder.Bind<SlotsPrizeCalculator>().To<SlotsPrizeCalculator>().ToSingleton();	
			context.injectionBinder.Bind<SlotsLineExtractor>().To<SlotsLineExtractor>().ToSingleton();	
			context.injectionBinder.Bind<SlotsLineAnalizer>().To<SlotsLineAnalizer>().ToSingleton();
			context.injectionBinder.Bind<SlotsPrizeAnimator>().To<SlotsPrizeAnimator>().ToSingleton();
			context.injectionBinder.Bind<SlotsLevelCalculator>().To<SlotsLevelCalculator>().ToSingleton();
			context.injectionBinder.Bind<SlotsSoundManager>().To<SlotsSoundManager>().ToSingleton();
			context.injectionBinder.Bind<SlotsVenueInitializer>().To<SlotsVenueInitializer>().ToSingleton();
		}

		public void LoadMediators (MVCSContext context)
		{
			// Binding a view type to a mediator makes StrangeIoC attach that mediator to each
			// instance of the view that registers with this context.
			context.mediationBinder.Bind<AvatarDisplayView>().To<AvatarDisplayMediator>();

			context.mediationBinder.Bind<SlotsVenueView>().To<SlotsVenueMediator>();

			context.mediationBinder.Bind<StandardSlotsVenueTopBarView>().To<StandardSlotsVenueTopBarMediator>();

			context.mediationBinder.Bind<SlotsSymbolFrameView>().To<SlotsSymbolFrameMediator>();

			context.mediationBinder.Bind<SlotsSymbolColumnView>().To<SlotsSymbolColumnMediator>();

			context.mediationBinder.Bind<SlotsSymbolCellView>().To<SlotsSymbolCellMediator>();

			context.mediationBinder.Bind<DefaultSlotsConsoleView>().To<DefaultSlotsConsoleMediator>();

			context.mediationBinder.Bind<SlotsVenueAtlasLoaderView>().To<SlotsVenueAtlasLoaderMediator>();

			context.mediationBinder.Bind<SlotsPrizeTableView>().To<SlotsPrizeTableMediator>();

			context.mediationBinder.Bind<SlotsLinesContainerView>().To<SlotsLinesContainerMediator>();
			context.mediationBinder.Bind<SlotsLineMarkView>().To<SlotsLineMarkMediator>();

			context.mediationBinder.Bind<SlotsBonusBarView>().To<SlotsBonusBarMediator>();

			context.mediationBinder.Bind<SlotsPrizeBannerView>().To<SlotsPrizeBannerMediator>();

			context.mediationBinder.Bind<SlotsBonusCardContainerView>().To<SlotsBonusCardContainerMediator>();
			context.mediationBinder.Bind<SlotsBonusCardView>().To<SlotsBonusCardMediator>();

			context.mediationBinder.Bind<SlotsLevelUpBannerView>().To<SlotsLevelUpBannerMediator>();

			context.mediationBinder.Bind<SlotsFreeCoinsFrameView>().To<SlotsFreeCoinsFrameMediator>();

			context.mediationBinder.Bind<SlotsDigitalLabelBackgroundView>().To<SlotsDigitalLabelBackgroundMediator>();

			context.mediationBinder.Bind<ButtonLabelView>().To<ButtonLabelMediator>();

			context.mediationBinder.Bind<SlotsScoreEffectView>().To<SlotsScoreEffectMediator>();

			context.mediationBinder.Bind<SlotsSpinButtonView>().To<SlotsSpinButtonMediator>();
		}

		public void LoadCommands (MVCSContext context)
		{
			eventGenerator = new EventGenerator ();

			// Once removes the binding after its first firing, so the venue start setup runs a
			// single time per context.
			context.commandBinder.Bind(ContextEvent.START).To<OnSlotsVenueStartCommand> ().Once ();

			// The result command builds a SlotsSpinResult for SlotsManager.AddSpinResult; the
			// error command calls RejectSpin instead.
			context.commandBinder.Bind (GenerateExtensionEvent ("Boss")).To<SuperSlotsSpinResponseCommand> (); //Recibe mensaje de respuesta de Spin
			context.commandBinder.Bind (GenerateExtensionEvent ("BossEr")).To<SuperSlotsActionErrorCommand> (); //Recibe mensaje de respuesta de Spin

			// The same result and error pairing applies to the bonus exchange, handled by
			// AddBonusResult and RejectBonus.
			context.commandBinder.Bind (GenerateExtensionEvent ("SlExmsx")).To<ExchangeSuperSlotsBonusCommand> ();
			context.commandBinder.Bind (GenerateExtensionEvent ("SlExmsxEr")).To<ExchangeSuperSlotsBonusErrorCommand> ();

			// The status response is bound here too, so the venue context receives venue status
			// answers.
			context.commandBinder.Bind (GenerateExtensionEvent ("Slsts")).To<SuperSlotsStatusCommand>();
		}

		private string GenerateExtensionEvent(string eventName)
		{
			// Dereferences eventGenerator, which stays null until LoadCommands assigns it.
			return eventGenerator.GenerateExtensionEvent (eventName);
		}
	}
}
