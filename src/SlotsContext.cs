/*
 * Configures the StrangeIoC context for the slots home scene. It binds shared singletons, links
 * home-screen views to their mediators, and maps two server extension events to status commands.
 * The settings, coin panel and VIP panel loaders add their own mediators and commands after the
 * local bindings. MapMediators and MapCommands use the loader fields, so SetupLoaders or
 * MapServices must assign them before those run, or the calls throw a NullReferenceException.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsContext : MVCSContextBase
	{
		private SettingsContextLoader settingsContextLoader;		
		private UserProfileContextLoader userProfileContextLoader;
		private CoinPanelContextLoader coinContextLoader;
		private VipPanelContextLoader vipPanelContextLoader;

		public SlotsContext(MonoBehaviour view, bool autoStartup):base(view, autoStartup){}

		protected override void SetupLoaders()
		{
			settingsContextLoader = new SettingsContextLoader();
			coinContextLoader = new CoinPanelContextLoader();
			vipPanelContextLoader = new VipPanelContextLoader();
		}

		protected override void MapServices()
		{
			// ToSingleton gives every injection in this context the same instance, so commands and
			// mediators share one SlotsManager and one set of status objects.
			injectionBinder.Bind<SlotsAssetsNameGenerator>().To<SlotsAssetsNameGenerator>().ToSingleton();
			
			injectionBinder.Bind<SlotsManager>().To<SlotsManager>().ToSingleton();
			injectionBinder.Bind<SlotsUserStatus>().To<SlotsUserStatus>().ToSingleton();
			injectionBinder.Bind<SlotsSharedStatus>().To<SlotsSharedStatus>().ToSingleton();
			injectionBinder.Bind<SlotsConsoleStatus>().To<SlotsConsoleStatus>().ToSingleton();
			injectionBinder.Bind<SlotsLevelCalculator>().To<SlotsLevelCalculator>().ToSingleton();
			
			settingsContextLoader = new SettingsContextLoader();
			coinContextLoader = new CoinPanelContextLoader();
			vipPanelContextLoader = new VipPanelContextLoader();
		}

		protected override void MapMediators()
		{
			mediationBinder.Bind<SlotsHomeView>().To<SlotsHomeMediator>();
			mediationBinder.Bind<SlotsHomeAtlasLoaderView>().To<SlotsHomeAtlasLoaderMediator>();
			mediationBinder.Bind<SlotsVenueHomeButtonView>().To<SlotsVenueHomeButtonMediator>();
			mediationBinder.Bind<StandardSlotsVenueTopBarView>().To<StandardSlotsVenueTopBarMediator>();
			mediationBinder.Bind<ButtonLabelView>().To<ButtonLabelMediator>();
			mediationBinder.Bind<SlotsFreeCoinsHomeView>().To<SlotsFreeCoinsHomeMediator>();
			mediationBinder.Bind<SlotsFreeCoinsChooseChestView>().To<SlotsFreeCoinsChooseChestMediator>();
			
			settingsContextLoader.LoadMediators(this);
			coinContextLoader.LoadMediators(this);
			vipPanelContextLoader.LoadMediators(this);
		}

		protected override void MapCommands()
		{
			EventGenerator generator = new EventGenerator ();
			// EventGenerator turns each string into a dispatcher key; when the server sends that
			// extension response, the bound command runs with the response as event data.
			commandBinder.Bind (generator.GenerateExtensionEvent ("Slsts")).To<SuperSlotsStatusCommand> ();
			commandBinder.Bind (generator.GenerateExtensionEvent ("Grcns")).To<SuperSlotsStatusGetFreeCoinsCommand> ();
			settingsContextLoader.LoadCommands(this);
			coinContextLoader.LoadCommands(this);
			vipPanelContextLoader.LoadCommands(this);
		}
	}
}
