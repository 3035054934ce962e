/*
 * Dependency-injection context for the avatar editor scene. SetupLoaders creates three sub-context
 * loaders. Then each mapping phase binds this scene's own services, mediators and commands, and
 * calls every loader to add its part for the same phase. The loader fields are only assigned in
 * SetupLoaders, so that method must run before the Map methods.
 */
using strange.extensions.command.api;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class AvatarometerContext : MVCSContextBase
	{
		private IContextLoader vipPanelContextLoader;
		private ChallengeContextLoader challengeContextLoader;
		private CoinPanelContextLoader coinContextLoader;

		public AvatarometerContext () : base ()
		{
		}

		public AvatarometerContext (MonoBehaviour view, bool autoStartup) : base (view, autoStartup)
		{
		}


		protected override void SetupLoaders ()
		{
			vipPanelContextLoader = new VipPanelContextLoader();
			challengeContextLoader = new ChallengeContextLoader();
			coinContextLoader = new CoinPanelContextLoader();
		}


		protected override void MapServices ()
		{
			// Singleton bindings give every view and command that injects these interfaces the
			// same instance, so avatar edits and panel flags are shared across the screen.
			injectionBinder.Bind<IAvatarConfigurator> ().To<AvatarConfigurator> ().ToSingleton ();
			injectionBinder.Bind<IAvatarConfiguratorViewState>().To<AvatarConfiguratorViewState>().ToSingleton();
			// Loader services are mapped after this scene's own bindings, in the same order the
			// loaders were created.
			vipPanelContextLoader.LoadServices(this);
			challengeContextLoader.LoadServices(this);
			coinContextLoader.LoadServices(this);
		}

		protected override void MapMediators ()
		{
			// Each binding attaches the listed mediator whenever a view of that type registers
			// with the context. For example, AvatarAtlasLoaderView gets AvatarAtlasLoaderMediator,
			// which calls its Init.
			mediationBinder.Bind<ScrollAvatarometerCategoryView> ().To<ScrollAvatarometerCategoryMediator> ();
			mediationBinder.Bind<ScrollAvatarometerColorView> ().To<ScrollAvatarometerColorMediator> ();
			mediationBinder.Bind<AvatarDisplayView> ().To<AvatarDisplayMediator> ();
			mediationBinder.Bind<OffsetScrollColorView> ().To<OffsetScrollColorMediator> ();
			mediationBinder.Bind<OffsetScrollItemView> ().To<OffsetScrollItemMediator> ();
			mediationBinder.Bind<AvatarConfiguratorView> ().To<AvatarConfiguratorMediator> ();
			mediationBinder.Bind<AvatarOffsetView> ().To<AvatarOffsetMediator> ();
			mediationBinder.Bind<OffsetScrollCategoryView> ().To<OffsetScrollCategoryMediator> ();
			mediationBinder.Bind<AvatarOptionsView> ().To<AvatarOptionsMediator> ();
			mediationBinder.Bind<ExitButtonView> ().To<ExitButtonMediator> ();
			mediationBinder.Bind<OptionsButtonView> ().To<OptionsButtonMediator> ();
			mediationBinder.Bind<AvatarSaveButtonView> ().To<AvatarSaveButtonMediator> ();
			mediationBinder.Bind<ScrollAvatarometerSelectedItemView> ().To<ScrollAvatarometerSelectedItemMediator> ();
			mediationBinder.Bind<AvatarSelectedItemsPanelView> ().To<AvatarSelectedItemsPanelMediator> ();
			mediationBinder.Bind<ScrollAvatarShopItemView> ().To<ScrollAvatarShopItemMediator> ();
			mediationBinder.Bind<AvatarShopView> ().To<AvatarShopMediator> ();
			mediationBinder.Bind<AvatarResumeOrderView> ().To<AvatarResumeOrderMediator> ();
			mediationBinder.Bind<PurchaseCompletePanelView> ().To<PurchaseCompletePanelMediator> ();
			mediationBinder.Bind<AvatarShopContainerView> ().To<AvatarShopContainerMediator> ();
			mediationBinder.Bind<AvatarAtlasLoaderView> ().To<AvatarAtlasLoaderMediator> ();
			mediationBinder.Bind<GuestLiveRegisterView> ().To<GuestLiveRegisterMediator> ();

			vipPanelContextLoader.LoadMediators(this);
			challengeContextLoader.LoadMediators(this);
			coinContextLoader.LoadMediators(this);
		}

		protected override void MapCommands ()
		{
			// Once() means the start command runs a single time when the context fires START.
			commandBinder.Bind (ContextEvent.START).To<AvatarometerStartCommand> ().Once();
			
			// These commands are keyed by plain strings, so the dispatched event name must match
			// these literals exactly.
			commandBinder.Bind("AVATAR_SAVED").To<OnAvatarSaveRequestCommand>();

			commandBinder.Bind ("CHECKOUT_CART").To<OnCheckoutRequestCommand>();
			commandBinder.Bind ("ON_EXIT").To<AvatarometerGoHomeCommand>();
			
			// Purchase outcomes: a valid purchase saves the avatar and hides the loader, while an
			// error only hides the loader.
			commandBinder.Bind("VALID_VIRTUAL_PURCHASE").To<AvatarometerOnValidPurchase>();
			commandBinder.Bind("ERROR_VIRTUAL_PURCHASE").To<AvatarometerOnErrorPurchase>();

			// Loader commands are added last, after this scene's own bindings.
			vipPanelContextLoader.LoadCommands(this);
			challengeContextLoader.LoadCommands(this);
			coinContextLoader.LoadCommands(this);
		}
	}
}
