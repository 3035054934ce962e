/*
 * Builds the dependency-injection context for the home screen from twelve feature loaders plus
 * bindings of its own. SetupLoaders creates the loaders. MapServices, MapMediators and MapCommands
 * then call the matching Load method on each loader in the same order, starting with the kernel
 * loader. The loader fields are null until SetupLoaders runs, so it must come before the three Map
 * methods. An event generator created in MapCommands turns a short key into the name of the
 * gift-opened event.
 */
namespace CoreNS
{
	using strange.extensions.command.api;
	using UnityEngine;
	using strange.extensions.context.api;
	using strange.extensions.command.impl;
	using strange.extensions.dispatcher.eventdispatcher.api;

	public class HomeContext : MVCSContextBase
	{
		#region LOADERS
		/// <summary>
		/// One loader per feature; each contributes that feature's services, mediators and
		/// commands.
		/// </summary>
		private KernelContextLoader kernelContext;
		private UserProfileContextLoader userProfileContextLoader;
		private HighscoresContextLoader highscoreContextLoader;
		private SettingsContextLoader settingsContextLoader;
		private VipPanelContextLoader vipPanelContextLoader;
		private UsersOnlineContextLoader usersOnlineContextLoader;
		private MatchesListContextLoader matchesListContextLoader;
		private ShopContextLoader shopContextLoader;
		private CoinPanelContextLoader coinContextLoader;
		private ChallengeContextLoader challengeContextLoader;
		private MiniSlotsContextLoader miniSlotsContextLoader;
		private CollectibleContextLoader collectibleContextLoader;

		#endregion
		#region EXTENSIONS
		/// <summary>
		/// Created at the start of MapCommands. GenerateExtensionEvent needs it, so it can only be
		/// used from that point on.
		/// </summary>
		IEventGenerator eventGenerator;
		#endregion

		public HomeContext(): base(){}

		/// <summary>
		/// view becomes the context view; autoStartup is passed through to the base context.
		/// </summary>
		public HomeContext(MonoBehaviour view, bool autoStartup) : base(view, autoStartup){}
		protected override void SetupLoaders()
		{	
			// The kernel loader comes first in every Map method, ahead of the feature loaders.
			kernelContext = new KernelContextLoader();

			userProfileContextLoader = new UserProfileContextLoader();
			highscoreContextLoader = new HighscoresContextLoader();
			vipPanelContextLoader = new VipPanelContextLoader();
			settingsContextLoader = new SettingsContextLoader ();
			usersOnlineContextLoader = new UsersOnlineContextLoader();
			matchesListContextLoader = new MatchesListContextLoader();
			shopContextLoader = new ShopContextLoader();
			coinContextLoader = new CoinPanelContextLoader();
			challengeContextLoader = new ChallengeContextLoader();
			miniSlotsContextLoader = new MiniSlotsContextLoader();
			collectibleContextLoader = new CollectibleContextLoader();
		}

		protected override void MapServices()
		{
			kernelContext.LoadServices(this);
			userProfileContextLoader.LoadServices(this);
			highscoreContextLoader.LoadServices(this);
			vipPanelContextLoader.LoadServices (this);
			settingsContextLoader.LoadServices (this);
			usersOnlineContextLoader.LoadServices(this);
			matchesListContextLoader.LoadServices(this);
			shopContextLoader.LoadServices(this);
			coinContextLoader.LoadServices(this);
			challengeContextLoader.LoadServices(this);
			miniSlotsContextLoader.LoadServices(this);
			collectibleContextLoader.LoadServices(this);

			// Bound to its own type without ToSingleton, so under StrangeIoC's default each
			// injection gets its own instance.
			injectionBinder.Bind<RateAppViewService>().To<RateAppViewService>();
		}

		protected override void MapMediators()
		{		
			// Each binding attaches the listed mediator to every instance of the view type when
			// that view registers with the context, for example the AvatarDisplayView used by the
			// ranking rows.
			mediationBinder.Bind<TopBarView> ().To<TopBarMediator> ();
			mediationBinder.Bind<HomeView> ().To<HomeMediator> ();
			mediationBinder.Bind<ButtonHomeView> ().To<ButtonHomeMediator> ();
			mediationBinder.Bind<DailyCoinsView> ().To<DailyCoinMediator> ();
			mediationBinder.Bind<VipBonusView> ().To<VipBonusMediator> ();
			mediationBinder.Bind<DailyCoinsDayItemView> ().To<DailyCoinsDayItemMediator> ();
			mediationBinder.Bind<DailyPointsReachedView>().To<DailyPointsReachedMediator>();
			mediationBinder.Bind<PlayersOnlineWidgetView>().To<PlayersOnlineWidgetMediator>();
			mediationBinder.Bind<CurrentMatchesWidgetView>().To<CurrentMatchesWidgetMediator>();
			mediationBinder.Bind<RenderTextureFromAvatarView>().To<RenderTextureFromAvatarMediator>();
			mediationBinder.Bind<MoreGamesView>().To<MoreGamesMediator>() ;   
			mediationBinder.Bind<AvatarDisplayView>().To<AvatarDisplayMediator>();   
			mediationBinder.Bind<GuestLiveConfirmAccountView>().To<GuestLiveConfirmAccountMediator>();   
			mediationBinder.Bind<FacebookActionButtonView>().To<FacebookActionButtonMediator>();
			mediationBinder.Bind<GuestLiveRegisterView>().To<GuestLiveRegisterMediator>();
			mediationBinder.Bind<DefineAvatarGenderView>().To<DefineAvatarGenderMediator>();
			mediationBinder.Bind<RateAppView>().To<RateAppMediator>();
			mediationBinder.Bind<FreeCoinsView>().To<FreeCoinsMediator>();
      mediationBinder.Bind<RegisterWithFacebookView>().To<RegisterWithFacebookMediator>();
      mediationBinder.Bind<FacebookInviteFriendsView>().To<FacebookInviteFriendsMediator>();
      mediationBinder.Bind<FacebookInviteFriendsButtonView>().To<FacebookInviteFriendsButtonMediator>();
			mediationBinder.Bind<FacebookNewGetInvitableFriendsButtonView>().To<FacebookNewGetInvitableFriendsButtonMediator>();
			mediationBinder.Bind<FacebookFriendView>().To<FacebookFriendMediator>();
			mediationBinder.Bind<BecomeVipView>().To<BecomeVipMediator>();
			mediationBinder.Bind<SlotsFreeCoinsView>().To<SlotsFreeCoinsMediator>();

			// Loader mediator bindings come after the home ones, in the same loader order as
			// MapServices.
			kernelContext.LoadMediators(this);
			userProfileContextLoader.LoadMediators(this);
			highscoreContextLoader.LoadMediators(this);
			vipPanelContextLoader.LoadMediators(this);
			settingsContextLoader.LoadMediators (this);
			usersOnlineContextLoader.LoadMediators(this);
			matchesListContextLoader.LoadMediators(this);
			shopContextLoader.LoadMediators(this);
			coinContextLoader.LoadMediators(this);
			challengeContextLoader.LoadMediators(this);
			miniSlotsContextLoader.LoadMediators(this);
			collectibleContextLoader.LoadMediators(this);
		}
		
		protected override void MapCommands()
		{
			// Must exist before GenerateExtensionEvent is called on the following lines.
			eventGenerator = new EventGenerator();

			// Runs the home start command once, when the context fires START.
			commandBinder.Bind(ContextEvent.START).To<OnHomeStartCommand>().Once();
			// The gift-opened command is bound to the event name the generator derives from a
			// short key, so dispatchers must raise that derived name rather than the key.
			commandBinder.Bind(GenerateExtensionEvent("Opgft")).To<OnGiftOpenedHomeCommand>();
    	commandBinder.Bind("REGISTER_FACEBOOK_ALLOWED").To<RegisterFacebookAllowedCommand>();
			// As in a match: the chat manager's GUEST_TRIED_TO_CHAT reaches Home over the bridge.
			commandBinder.Bind("GUEST_TRIED_TO_CHAT").To<GuestTriedToChatCommand>().Once();
			
			// Loader commands are bound after the home ones, in the same loader order.
			kernelContext.LoadCommands(this);
			userProfileContextLoader.LoadCommands(this);
			highscoreContextLoader.LoadCommands(this);
			vipPanelContextLoader.LoadCommands(this);
			settingsContextLoader.LoadCommands (this);
			usersOnlineContextLoader.LoadCommands(this);
			matchesListContextLoader.LoadCommands(this);
			shopContextLoader.LoadCommands(this);
			coinContextLoader.LoadCommands(this);
			challengeContextLoader.LoadCommands(this);
			miniSlotsContextLoader.LoadCommands(this);
			collectibleContextLoader.LoadCommands(this);

		}

		private string GenerateExtensionEvent(string eventName)
		{
			return eventGenerator.GenerateExtensionEvent(eventName);
		}
	}
}
