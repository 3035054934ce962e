/*
 * Registers the mini-slot feature with a StrangeIoC MVCSContext in three steps: services as
 * singletons, views paired with mediators, and server extension events bound to the commands that
 * handle them. The manager, logic, simulator and view service are singletons, so every command and
 * mediator that injects them shares one instance. That shared instance is how results pushed by
 * the response commands reach the same MiniSlotsManager. Event names become extension event keys
 * through an EventGenerator that LoadCommands creates.
 */
namespace CoreNS
{
	using strange.extensions.context.impl;
	using strange.extensions.injector.api;

	public class MiniSlotsContextLoader : IContextLoader
	{
		private IEventGenerator eventGenerator;

		public MiniSlotsContextLoader()
		{
		}

		public void LoadServices(MVCSContext context)
		{
			context.injectionBinder.Bind<MiniSlotsLogic>().To<MiniSlotsLogic>().ToSingleton();
			context.injectionBinder.Bind<MiniSlotDataSimulator>().To<MiniSlotDataSimulator>().ToSingleton();
			// The response commands cast IMiniSlotsManager to MiniSlotsManager, so this binding
			// must keep that concrete type.
			context.injectionBinder.Bind<IMiniSlotsManager>().To<MiniSlotsManager>().ToSingleton();
			context.injectionBinder.Bind<MiniSlotsViewService>().To<MiniSlotsViewService>().ToSingleton();
		}

		public void LoadMediators(MVCSContext context)
		{	
			// Maps each view class to the mediator class StrangeIoC attaches to it.
			context.mediationBinder.Bind<MiniSlots>().To<MiniSlotsMediator>();
			context.mediationBinder.Bind<ColumnMiniSlots>().To<ColumnMiniSlotsMediator>();
			context.mediationBinder.Bind<SymbolMiniSlots>().To<SymbolMiniSlotsMediator>();
			context.mediationBinder.Bind<StarWinMiniSlots>().To<StarWinMiniSlotsMediator>();
			context.mediationBinder.Bind<MiniSlotsAnimator>().To<MiniSlotsAnimatorMediator>();
			context.mediationBinder.Bind<MiniSlotsButtonView>().To<MiniSlotsButtonMediator>();
			context.mediationBinder.Bind<MiniSlotsBonusCardView>().To<MiniSlotsBonusCardMediator>();
			context.mediationBinder.Bind<MiniSlotsBonusCardContainerView>().To<MiniSlotsBonusCardContainerMediator>();
		}

		public void LoadCommands(MVCSContext context)
		{
			// Must be assigned before any GenerateExtensionEvent call below.
			eventGenerator = new EventGenerator();

			context.commandBinder
				.Bind(GenerateExtensionEvent("Bmnx"))
				.To<MiniSlotsSpinResponseCommand>();

			// This event and the later error event both run MiniSlotsActionErrorCommand, so either
			// one triggers RejectAll.
			context.commandBinder
				.Bind(GenerateExtensionEvent("QMsEr"))
				.To<MiniSlotsActionErrorCommand>();

			context.commandBinder
				.Bind(GenerateExtensionEvent("Exmsr"))
				.To<MiniSlostsBonusExchangeCommand>();

			context.commandBinder
				.Bind(GenerateExtensionEvent("ErxmsEr"))
				.To<MiniSlostsRedBonusExchangeCommand>();

			context.commandBinder
				.Bind(GenerateExtensionEvent("ExmsEr"))
				.To<MiniSlotsActionErrorCommand>();
				
			context.commandBinder
				.Bind(GenerateExtensionEvent("QMsJ"))
				.To<MiniSlostsUserAndSharedStatusCommand>();
		}		

		/// <summary>
		/// Forwards to the EventGenerator; eventGenerator is null until LoadCommands runs, so
		/// calling this earlier throws NullReferenceException.
		/// </summary>
		private string GenerateExtensionEvent(string eventName)
		{
			return this.eventGenerator.GenerateExtensionEvent(eventName);
		}
	}
}
