/*
 * Configures the StrangeIoC context of a slots venue scene by delegating each mapping phase to
 * four loaders: the venue loader first, then settings, coin panel and VIP panel. The venue loader
 * supplies the gameplay singletons, mediators and server commands, including the start command
 * that sets up the venue.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.dispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace CoreNS
{
	public class SlotsVenueContext : MVCSContextBase
	{
		private SlotsVenueContextLoader slotsVenueContextLoader;
		private SettingsContextLoader settingsContextLoader;		
		private UserProfileContextLoader userProfileContextLoader;
		private CoinPanelContextLoader coinContextLoader;
		private VipPanelContextLoader vipPanelContextLoader;

		public SlotsVenueContext(MonoBehaviour view, bool autoStartup):base(view, autoStartup){}

		protected override void SetupLoaders()
		{
			slotsVenueContextLoader = new SlotsVenueContextLoader();

			settingsContextLoader = new SettingsContextLoader();

			coinContextLoader = new CoinPanelContextLoader();

			vipPanelContextLoader = new VipPanelContextLoader();
		}

		protected override void MapServices()
		{
			// Each phase keeps the same loader order, so venue bindings are registered before the
			// shared panels' bindings in that phase.
			slotsVenueContextLoader.LoadServices(this);
			
			settingsContextLoader.LoadServices(this);
			
			coinContextLoader.LoadServices(this);

			vipPanelContextLoader.LoadServices(this);
		}

		protected override void MapMediators()
		{
			slotsVenueContextLoader.LoadMediators(this);
			
			settingsContextLoader.LoadMediators(this);

			coinContextLoader.LoadMediators(this);

			vipPanelContextLoader.LoadMediators(this);
		}

		protected override void MapCommands()
		{
			slotsVenueContextLoader.LoadCommands(this);

			settingsContextLoader.LoadCommands(this);

			coinContextLoader.LoadCommands(this);

			vipPanelContextLoader.LoadCommands(this);
		}
	}
}
