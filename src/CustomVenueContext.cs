/*
 * Strange MVCS context for the custom venue scene. It wires the coin panel and challenge loaders
 * and binds the venue selector and container views to their mediators. The start command runs once
 * when the context starts, and the two events in CustomVenueEvents go to their own commands. The
 * Map methods use the loader fields, so SetupLoaders must have run before them.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace CoreNS
{

	/// <summary>    /// A context for CustomVenue scene.    /// </summary>
	public class CustomVenueContext : MVCSContextBase
	{
		private CoinPanelContextLoader CoinPanelContextLoader;
		private ChallengeContextLoader challengeContextLoader;

		public CustomVenueContext(): base()
		{
		}
		
		public CustomVenueContext(MonoBehaviour view, bool autoStartup) : base (view, autoStartup)
		{
		}
		
		override protected void SetupLoaders ()
		{
			this.CoinPanelContextLoader = new CoinPanelContextLoader();
			this.challengeContextLoader = new ChallengeContextLoader();
		}
		
		override protected void MapServices ()
		{
			this.CoinPanelContextLoader.LoadServices(this);
			this.challengeContextLoader.LoadServices(this);
		}
		
		override protected void MapMediators()
		{
			this.mediationBinder.Bind<VenueSelectorView>().To<VenueSelectorMediator>();
			this.mediationBinder.Bind<VenuesContainerView>().To<VenuesContainerContainer>();
			this.CoinPanelContextLoader.LoadMediators(this);
			this.challengeContextLoader.LoadMediators(this);
		}
		
		override protected void MapCommands()
		{
			this.commandBinder.Bind(ContextEvent.START).To<CustomVenueStartCommand>().Once();
			// Unlike START, these bindings have no Once, so every selection event runs a new
			// command. A plain venue choice leads to the online custom match, and play now leads
			// straight to limbo.
			this.commandBinder.Bind(CustomVenueEvents.ON_VENUE_SELECTED).To<SelectedVenueCommand>();
			this.commandBinder.Bind(CustomVenueEvents.ON_PLAY_NOW_VENUE_SELECTED).To<SelectedPlayNowVenueCommand>();
			this.CoinPanelContextLoader.LoadCommands(this);
			this.challengeContextLoader.LoadCommands(this);
		}
	}
}
