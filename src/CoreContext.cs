/*
 * Builds the core StrangeIoC dependency-injection context for a Unity client of a SmartFoxServer
 * game. SetupLoaders creates the chat loader that each later mapping step hands itself to.
 * MapServices creates the event generator that MapCommands then uses to name extension events, so
 * these steps must run in that order. MapServices checks three game types against core base types,
 * creates two persistent scene objects, and registers most services as cross-context singletons.
 * MapMediators pairs views with mediators, and MapCommands relays events between contexts and
 * binds events to commands, including a one-time startup sequence. OnRemove asks the server
 * mediator to disconnect before the base teardown runs.
 */
using Sfs2X;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.framework.api;
using System;
using UnityEngine;

namespace CoreNS
{
    public class CoreContext : MVCSContextBase
    {
        /// <summary>
        /// Static flag set to true at the very start of MapServices, before ValidateClasses runs,
        /// so it already reads true if one of those type checks throws. Nothing in this class sets
        /// it back to false, OnRemove included, so once any CoreContext has mapped its services it
        /// stays true for the rest of the process.
        /// </summary>
        public static bool isLoaded = false;

        /// <summary>
        /// Created in MapServices and read by MapCommands and GenerateExtensionEvent. It is null
        /// until MapServices has run, so calling either of those earlier would throw a
        /// NullReferenceException.
        /// </summary>
        IEventGenerator eventGenerator;
        /// <summary>
        /// Created in SetupLoaders and handed this context at the end of MapServices, MapMediators
        /// and MapCommands. In each step the chat feature therefore adds its bindings after the
        /// core ones.
        /// </summary>
        ChatContextLoader chatContextLoader;

        #region constructors
        /// <summary>
        /// Parameterless form. All setup is left to the base class and to the overridden mapping
        /// hooks below.
        /// </summary>
        public CoreContext () : base()
        {

        }

        /// <summary>
        /// Passes the root view and the autoStartup flag to the base context unchanged. The base
        /// decides whether the mapping hooks run at once or on a later start call.
        /// </summary>
        public CoreContext (MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
        {

        }
        #endregion

        /// <summary>
        /// Only builds the chat loader. The three mapping hooks dereference it without a null
        /// check, so this step must run before them.
        /// </summary>
        protected override void SetupLoaders () 
        {
            chatContextLoader = new ChatContextLoader ();
        }

        /// <summary>
        /// Bindings only record type mappings. With StrangeIoC, a ToSingleton binding builds its
        /// instance on first injection, so the order of the Bind calls below does not set
        /// construction order. ToValue binds an object that already exists.
        /// </summary>
        protected override void MapServices ()
        {
            isLoaded = true;

            // Must exist before MapCommands runs, because every generated extension event name
            // comes from it.
            eventGenerator = new EventGenerator();

            // Throws if the game-module types bound further down, such as GameNS.ConfigGame for
            // ApplicationConfiguration, don't fit the core base types. A mismatched game module
            // stops here rather than at first injection.
            ValidateClasses();

            // Core
            SmartfoxServerConnector sfsConnector = CreateSmarfoxServerConnector();
            // CrossContext places the binding on the injector shared between contexts, so child
            // contexts receive the same AdsManager instead of building their own.
            injectionBinder.Bind<IAdsManager>().To<AdsManager>().ToSingleton().CrossContext();

            // ToValue binds the connector component created just above. Every injection of
            // SmartfoxServerConnector receives that one persistent scene object rather than a new
            // instance.
            injectionBinder.Bind<SmartfoxServerConnector>().ToValue(sfsConnector).CrossContext();
            injectionBinder.Bind<ISmartfoxServerMediator>().To<SmartfoxServerMediator>().ToSingleton().CrossContext();
            injectionBinder.Bind<IConnectionAliveManager>().To<ConnectionAliveManager>().ToSingleton().CrossContext();
            // Unlike its neighbours this binding has no ToSingleton, so each injection of
            // IZoneConfiguration gets a fresh ZoneConfiguration.
            injectionBinder.Bind<IZoneConfiguration>().To<ZoneConfiguration>().CrossContext();

            injectionBinder.Bind<ISession>().To<Session>().ToSingleton().CrossContext();
            injectionBinder.Bind<ISettingsManager>().To<SessionSettingsManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<ElementsProvider>().To<ElementsProvider>().ToSingleton().CrossContext();

            injectionBinder.Bind<IGamePlayerFactory>().To<GamePlayerFactory>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPlayerFactory>().To<PlayerFactory>().ToSingleton().CrossContext();

            injectionBinder.Bind<IOnlineChecker>().To<OnlineChecker>().ToSingleton().CrossContext();

            // The SmartFox client type from the Sfs2X library is bound to itself as one shared
            // instance, so every service that injects it uses the same client object.
            injectionBinder.Bind<SmartFox>().To<SmartFox>().ToSingleton().CrossContext();
            injectionBinder.Bind<ICrossSceneData>().To<CrossSceneData>().ToSingleton().CrossContext();
            injectionBinder.Bind<ISceneController>().To<SceneController>().ToSingleton().CrossContext();   

            // A core interface filled by a game-module type from GameNS. ApplicationConfiguration
            // and GameNS.GameAssetLoader further down are supplied the same way.
            injectionBinder.Bind<ISFSConfig>().To<GameNS.SFSConfig>().ToSingleton().CrossContext();  

            injectionBinder.Bind<IViewFinder>().To<ViewFinder>().ToSingleton().CrossContext();

            injectionBinder.Bind<IPlatformInfo>().To<PlatformInfo>().ToSingleton().CrossContext();

            injectionBinder.Bind<IMatchLauncher>().To<MatchLauncher>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchFactory>().To<MatchFactory>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchConfigurationFactory>().To<MatchConfigurationFactory>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchSessionConfigurator>().To<MatchSessionConfigurator>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchManager>().To<MatchManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchInfoManager>().To<MatchInfoManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchInfoProvider>().To<MatchInfoProvider>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchListProvider>().To<MatchListProvider>().ToSingleton().CrossContext();
            injectionBinder.Bind<IFinishMatchCalculator>().To<FinishMatchCalculator>().ToSingleton().CrossContext();

            injectionBinder.Bind<IHighscoreProvider>().To<HighscoreProvider>().ToSingleton().CrossContext();

            injectionBinder.Bind<IRoundChanger>().To<RoundChanger>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILimboSession>().To<LimboSession>().ToSingleton().CrossContext();

            injectionBinder.Bind<IActionResolver>().To<ActionResolver>().ToSingleton().CrossContext();

            injectionBinder.Bind<ISfsSerializer>().To<SfsSerializer>().ToSingleton().CrossContext();
            injectionBinder.Bind<ISerializer>().To<Serializer>().ToSingleton().CrossContext();

            injectionBinder.Bind<IProductConfiguration>().To<ProductConfiguration>().ToSingleton().CrossContext();
            // ValidateClasses has already confirmed that ConfigGame derives from
            // ApplicationConfiguration, so this binding is type-compatible by the time it is made.
            injectionBinder.Bind<ApplicationConfiguration>().To<GameNS.ConfigGame>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPlayerStatusManager>().To<PlayerStatusManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPlayerLoginDtoRepository>().To<PlayerLoginDtoRepository>().ToSingleton().CrossContext();

            injectionBinder.Bind<IPlayerManager>().To<PlayerManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IOnlinePlayerProvider>().To<OnlinePlayerProvider>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPlayerInfoManager>().To<PlayerInfoManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPlayerInfoProvider>().To<PlayerInfoProvider>().ToSingleton().CrossContext();

            injectionBinder.Bind<ITurnManager>().To<TurnManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IActionProvider>().To<ActionProvider>().ToSingleton().CrossContext();
            injectionBinder.Bind<IMatchStatusManager>().To<MatchStatusManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IResyncronizer>().To<Resyncronizer>().ToSingleton().CrossContext();

            injectionBinder.Bind<IDesignManager>().To<DesignManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IPhraseManager>().To<PhraseManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IStateChanger>().To<StateChanger>().ToSingleton().CrossContext();
            injectionBinder.Bind<IStateMachine>().To<StateMachine>().ToSingleton().CrossContext();

            injectionBinder.Bind<IDeviceFactory>().To<DeviceFactory>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILevelCalculator>().To<LevelCalculator>().ToSingleton().CrossContext();

            // Code that asks for the AvatarConfigurationBase type receives the single shared
            // AvatarConfiguration.
            injectionBinder.Bind<AvatarConfigurationBase>().To<AvatarConfiguration>().ToSingleton().CrossContext();
            injectionBinder.Bind<IAvatarFactory>().To<AvatarFactory>().ToSingleton().CrossContext();
            injectionBinder.Bind<IAvatarValidator>().To<AvatarValidator>().ToSingleton().CrossContext();

            injectionBinder.Bind<IProductManager>().To<ProductManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IProductCheckoutIdGenerator>().To<ProductCheckoutIdGenerator>().ToSingleton().CrossContext();

            injectionBinder.Bind<IRelationshipConfiguration>().To<RelationshipConfiguration>().ToSingleton().CrossContext();
            injectionBinder.Bind<IRelationshipManager>().To<RelationshipManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IRelationshipProvider>().To<RelationshipProvider>().ToSingleton().CrossContext();

            injectionBinder.Bind<INotificationManager>().To<NotificationManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<INotificationPanelLauncher>().To<NotificationPanelLauncher>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILoaderPanelLauncher>().To<LoaderPanelLauncher>().ToSingleton().CrossContext();

            injectionBinder.Bind<IHttpGateaway>().To<HttpGateaway>().ToSingleton().CrossContext();

            injectionBinder.Bind<IServerDatetimeProvider>().To<ServerDatetimeProvider>().ToSingleton().CrossContext();

            injectionBinder.Bind<IGeoLocator>().To<GeoLocator>().ToSingleton().CrossContext();

            // The blur manager view is created as a persistent scene object and bound by value,
            // like the connector. The same view type is paired with BlurManagerMediator in
            // MapMediators, while IBlurManager below is a separate singleton service.
            BlurManagerView view = CreateBlurManager();
            injectionBinder.Bind<BlurManagerView>().ToValue(view).CrossContext();

            injectionBinder.Bind<IAvatarToTexture>().To<AvatarToTexture>().ToSingleton().CrossContext();

            // These concrete classes are bound to themselves, so they can be injected by class
            // type and still be shared singletons.
            injectionBinder.Bind<DailyCoinsFlag>().To<DailyCoinsFlag>().ToSingleton().CrossContext();
            injectionBinder.Bind<DailyPointsFlag>().To<DailyPointsFlag>().ToSingleton().CrossContext();
            injectionBinder.Bind<UserTracker>().To<UserTracker>().ToSingleton().CrossContext();

            injectionBinder.Bind<IPasswordValidator>().To<PasswordValidator>().ToSingleton().CrossContext();
            injectionBinder.Bind<INickValidator>().To<NickValidator>().ToSingleton().CrossContext();
            injectionBinder.Bind<IEmailValidator>().To<EmailValidator>().ToSingleton().CrossContext();
            injectionBinder.Bind<IPanelLoader>().To<PanelLoader>().ToSingleton().CrossContext();
            injectionBinder.Bind<IVenueValidator>().To<VenueValidator>().ToSingleton().CrossContext();

            injectionBinder.Bind<IChallengeValidator>().To<ChallengeValidator>().ToSingleton().CrossContext();
            injectionBinder.Bind<IChallengeManager>().To<ChallengeManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IAssetsBundleManager>().To<AssetsBundleManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<AssetContainer>().To<AssetContainer>().ToSingleton().CrossContext();

            injectionBinder.Bind<IAssetsLoaderResolver>().To<AssetsLoaderResolver>().ToSingleton().CrossContext();                                       

            // These asset loaders, through GameNS.GameAssetLoader, omit CrossContext. They are
            // registered only on this context's injection binder, unlike the cross-context
            // bindings around them.
            injectionBinder.Bind<SlotsHomeAssetLoader>().To<SlotsHomeAssetLoader>().ToSingleton();
            injectionBinder.Bind<AvatarAssetLoader>().To<AvatarAssetLoader>().ToSingleton();
            injectionBinder.Bind<CustomVenuesAssetLoader>().To<CustomVenuesAssetLoader>().ToSingleton();
            injectionBinder.Bind<CustomMatchAssetLoader>().To<CustomMatchAssetLoader>().ToSingleton();
            injectionBinder.Bind<ResyncronizeAssetLoader>().To<ResyncronizeAssetLoader>().ToSingleton();
            injectionBinder.Bind<GameNS.GameAssetLoader>().To<GameNS.GameAssetLoader>().ToSingleton();

            injectionBinder.Bind<IFXManager>().To<FXManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<ISystemStatus>().To <SystemStatus>().ToSingleton().CrossContext();

            injectionBinder.Bind<SceneTransitionService>().To<SceneTransitionService>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILogin>().To<Login>().ToSingleton().CrossContext();
            // IRegister resolves to RegisterAnalytics, while Register is bound separately as its
            // own type. Code injecting the interface and code injecting the class therefore
            // receive two different singleton objects.
            injectionBinder.Bind<IRegister>().To<RegisterAnalytics>().ToSingleton().CrossContext();
            injectionBinder.Bind<Register>().To<Register>().ToSingleton().CrossContext();
            injectionBinder.Bind<IEncripter>().To<Encripter>().ToSingleton().CrossContext();

            injectionBinder.Bind<ILanguageNormalizer>().To<LanguageNormalizer>().ToSingleton().CrossContext();
            injectionBinder.Bind<LiveRegisterLauncher> ().To<LiveRegisterLauncher>().ToSingleton().CrossContext();

            // Code injecting the LocalStoreDriver base type receives UnityLocalStoreDriver.
            injectionBinder.Bind<LocalStoreDriver>().To < UnityLocalStoreDriver>().ToSingleton().CrossContext();

            // IFacebookGateaway resolves to FacebookEnvironmentGateaway. WebFacebookGateaway is
            // also bound by its own type, so it can be injected directly as well.
            injectionBinder.Bind<IFacebookGateaway>().To<FacebookEnvironmentGateaway>().ToSingleton().CrossContext();
            injectionBinder.Bind<WebFacebookGateaway>().To<WebFacebookGateaway>().ToSingleton().CrossContext();

            // The payment manager and the processed-purchase repository are bound to the Android
            // implementations with no platform check in this method. Every context that runs this
            // mapping gets those two types.
            injectionBinder.Bind<IPaymentManager>().To<AndroidPaymentManager>().ToSingleton().CrossContext();
            injectionBinder.Bind<IProcessedPurchaseRepository>().To<AndroidProcessedPurchaseRepository>().ToSingleton().CrossContext();
            injectionBinder.Bind<IAnalyticsManager>().To<AnalyticsManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IBlurManager>().To<BlurManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IRateManager>().To<RateManager>().ToSingleton().CrossContext();

            injectionBinder.Bind<IUserGiftRequestManager>().To<UserGiftRequestManager>().ToSingleton().CrossContext();

            // Runs after all core bindings have been made, so chat services are registered into
            // the same binder last.
            chatContextLoader.LoadServices (this);

        }

        /// <summary>
        /// Pairs each view component type with the mediator type StrangeIoC attaches when such a
        /// view registers with the context.
        /// </summary>
        protected override void MapMediators ()
        {
			mediationBinder.Bind<AtlasStorageView>().To<AtlasStorageMediator>();
            mediationBinder.Bind<BlurManagerView>().To<BlurManagerMediator>();
            mediationBinder.Bind<NotificationPanelView>().To<NotificationPanelMediator>();
            mediationBinder.Bind<ToastNotificationView>().To<ToastNotificationMediator>();
            mediationBinder.Bind<LoaderWidgetView>().To<LoaderWidgetMediator>();
            mediationBinder.Bind<LoadingWidgetView>().To<LoadingWidgetMediator>();
            mediationBinder.Bind<HttpGateawayView>().To<HttpGateawayMediator>();
            mediationBinder.Bind<AvatarToTextureView>().To<AvatarToTextureMediator>();
            mediationBinder.Bind<BlurColliderView>().To<BlurColliderMediator>();
            // These views, and SystemStatusView and FPS further down, are all paired with
            // NullMediator rather than a dedicated mediator type.
            mediationBinder.Bind<EscapeButton>().To<NullMediator>();
            mediationBinder.Bind<Screenshots>().To<NullMediator>();
            mediationBinder.Bind<InactivityCheckerView>().To<NullMediator>();

            mediationBinder.Bind<AssetsBundleDownloaderView>().To<AssetsBundleDownloaderMediator>();
            mediationBinder.Bind<AssetsBundleLoaderView>().To<AssetsBundleLoaderMediator>();
            mediationBinder.Bind<AssetContainerView>().To<AssetContainerMediator>();
            mediationBinder.Bind<DebuggerTracerView>().To<DebuggerTracerMediator>();

            mediationBinder.Bind<WebWaitPaymentView>().To<WebWaitPaymentMediator>();
            mediationBinder.Bind<WebPaymentButtonView>().To<WebPaymentButtonMediator>();

            mediationBinder.Bind<FXView>().To<FXMediator>();

            mediationBinder.Bind<MusicView>().To<MusicMediator>();

            mediationBinder.Bind<SystemStatusView>().To<NullMediator>();

            mediationBinder.Bind<SceneTransitionView>().To<SceneTransitionMediator>();

            mediationBinder.Bind<InactivityPanelView>().To<InactivityPanelMediator>();

            mediationBinder.Bind<FPS>().To<NullMediator>();

            mediationBinder.Bind<ServerUnderMaintenanceView>().To<ServerUnderMaintenanceMediator>();

            mediationBinder.Bind<AvatarDisplayView>().To<AvatarDisplayMediator>();

            mediationBinder.Bind<BadSignalView>().To<BadSignalMediator>();

            // Chat view pairs are added last, after all the core pairs.
            chatContextLoader.LoadMediators (this);
        }

        /// <summary>
        /// Declares which event names are relayed between contexts and which commands respond to
        /// events in this context.
        /// </summary>
        protected override void MapCommands ()
        {  
            // Extension Events
            var EVENT_EXT_SYNC_SESSION_PLAYER = eventGenerator.GenerateExtensionEvent("SynPx");
            // The three extension event names kept in locals are each used twice, once for the
            // bridge and once for the command binding. Using the locals keeps both uses on exactly
            // the same string.
            var EVENT_EXT_OPEN_GIFT = eventGenerator.GenerateExtensionEvent("Opgft");
            var EVENT_EXT_CREATE_GIFT = eventGenerator.GenerateExtensionEvent("Regft");

            // Each name bound on crossContextBridge is relayed between contexts, so a dispatch in
            // one context can reach listeners and commands in another. Many of these names also
            // get a command below, such as ON_LOGIN, LOGOUT, PRE_EXIT_SCENE and
            // REQUEST_ADD_FRIENDS. Renaming one means changing both its bridge entry and its
            // command binding.
            crossContextBridge.Bind ("ON_LOGIN");
            crossContextBridge.Bind ("ON_LOGIN_ERROR");
            crossContextBridge.Bind ("ON_EXTENSION_RESPONSE");
            crossContextBridge.Bind ("ON_OBJECT_MESSAGE");
            crossContextBridge.Bind ("ON_USER_EXIT_ROOM");
            crossContextBridge.Bind ("ON_USER_DISCONNECT_ROOM");
            crossContextBridge.Bind ("ON_CONNECTION_FAIL");
            crossContextBridge.Bind ("CONNECTING");
            crossContextBridge.Bind ("GAME_START_RESYNCRONIZE");
            crossContextBridge.Bind ("PRE_EXIT_SCENE");
            crossContextBridge.Bind ("ON_CHANGE_DESIGN");
            crossContextBridge.Bind ("ON_CHANGE_PHRASE");
            crossContextBridge.Bind ("BLUR_ON");
            crossContextBridge.Bind ("BLUR_OFF");
            crossContextBridge.Bind ("BLUR_OFF_FINISHED");
            crossContextBridge.Bind ("NOTIFICATION_PANEL");
            crossContextBridge.Bind ("SHOW_LOADER");
            crossContextBridge.Bind ("HIDE_LOADER");
            crossContextBridge.Bind ("AVATAR_SAVED");
            crossContextBridge.Bind ("CHAT_MATCH_MESSAGE_RECEIVED");
            crossContextBridge.Bind ("GUEST_TRIED_TO_CHAT");
            crossContextBridge.Bind ("SESSION_PLAYER_CHANGED");
            crossContextBridge.Bind("SESSION_PLAYER_SAVED");
            crossContextBridge.Bind ("PLAYER_INFO_UPDATED");
            crossContextBridge.Bind ("PRODUCTS_STATUS_UPDATED");
            crossContextBridge.Bind ("VALID_VIRTUAL_PURCHASE");
            crossContextBridge.Bind ("ERROR_VIRTUAL_PURCHASE");
            crossContextBridge.Bind ("MATCH_CREATED_FROM_ROOM");
            crossContextBridge.Bind ("LOGOUT");
            crossContextBridge.Bind ("ON_CONNECTION_LOST");
            crossContextBridge.Bind ("CHANGE_PASSWORD");
            crossContextBridge.Bind ("CHANGE_PASSWORD_ERROR");
            crossContextBridge.Bind ("REQUEST_REMOVE_FRIENDS");
            crossContextBridge.Bind ("REQUEST_ADD_FRIENDS");
            crossContextBridge.Bind ("REQUEST_BLOCK_PLAYER");
            crossContextBridge.Bind ("REQUEST_UNBLOCK_PLAYER");
            crossContextBridge.Bind ("ERROR_ON_CHALLENGE_PLAYER");
            crossContextBridge.Bind ("CHALLENGE_RECEIVED");
            crossContextBridge.Bind ("CHALLENGE_REJECTED");
            crossContextBridge.Bind ("CHALLENGE_CONFIRM");
            crossContextBridge.Bind ("CHALLENGE_PLAYER_REJECTS");
            crossContextBridge.Bind ("USER_ACCEPTS_CHALLENGE");
            crossContextBridge.Bind ("USER_NOT_ACCEPT_REMATCH");
            crossContextBridge.Bind ("GAME_COMUNICATE_MATCH_CHEAT");
            crossContextBridge.Bind ("GAME_PLAYER_ACTIVE_AGAIN");
            crossContextBridge.Bind ("GAME_PLAYER_INACTIVITY");
            crossContextBridge.Bind ("GAME_COMUNICATE_FINISH_MATCH");
            crossContextBridge.Bind ("POST_PROCESS_MATCH_STATUS");
            crossContextBridge.Bind ("PRE_PROCESS_MATCH_STATUS");
            crossContextBridge.Bind ("POST_PROCESS_RESYNCRONIZE");
            crossContextBridge.Bind ("REGISTER_RESULT");
            crossContextBridge.Bind ("REGISTER_FACEBOOK_ALLOWED");
            crossContextBridge.Bind ("REGISTER_FACEBOOK_DENIED");
            crossContextBridge.Bind ("BIND_EMAIL_AND_PASSWORD_RESULT");
            crossContextBridge.Bind ("BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT");
            crossContextBridge.Bind("REGISTER_GUEST_RESULT");
            crossContextBridge.Bind ("START_CHALLENGE_PLAYER");
            crossContextBridge.Bind ("CONNECTION_CHECKER_REQUEST");
            crossContextBridge.Bind("VIP_BONUS_UPDATED");
            crossContextBridge.Bind ("ACTION_ADDED_TO_BUFFER");
            // Generated extension event names are bridged here. From G down to Grcns, none of
            // these names gets a command binding in this method, so here they are only relayed.
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("G"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("H"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("MS"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("T"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Dpx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Drx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Mfdx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Slsx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Bmnx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("QMsEr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Slsts"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Boss"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("BossEr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("SlExmsx"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("SlExmsxEr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Exmsr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("ExmsEr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("ErxmsEr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("Exrmsr"));
            crossContextBridge.Bind (eventGenerator.GenerateExtensionEvent ("QMsJ"));
            crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("Avrt"));
            crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("Dugrerr"));
            crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("Dfunerr"));
            crossContextBridge.Bind(eventGenerator.GenerateExtensionEvent("Grcns"));
            // Bridged here and also bound to commands further down, through the same locals.
            crossContextBridge.Bind(EVENT_EXT_SYNC_SESSION_PLAYER);
            crossContextBridge.Bind(EVENT_EXT_OPEN_GIFT);
            crossContextBridge.Bind(EVENT_EXT_CREATE_GIFT);
            crossContextBridge.Bind ("PAYMENT_STARTED");
            crossContextBridge.Bind ("HIDE_BLUR_COLLIDER");
            crossContextBridge.Bind ("ON_BROWSER_MOUSE_DOWN");
            crossContextBridge.Bind ("SESSION_SETTINGS_UPDATED");

            // On the context's START event, runs the four startup commands one after another.
            // InSequence makes each command wait for the previous one to finish, and a command
            // that fails stops the ones after it. Once removes the binding after its first firing,
            // so startup cannot repeat.
            commandBinder.Bind(ContextEvent.START).To<IocLoaderCommand>().To<ValidateSystemConfigurationCommand>().To<CoreStartCommand>().To<CoreOnFinishedInitializeCommand>().InSequence().Once();
            // PRE_EXIT_SCENE is also bridged, so a scene exit signalled from another context
            // clears the provider buffers here too.
            commandBinder.Bind("PRE_EXIT_SCENE").To<ClearProvidersBufferCommand>();

            // ON_JOIN_ROOM, ON_CONNECTION, ON_SESSION_LOGIN_COMPLETE and ON_USER_ENTER_ROOM are
            // not in the bridge list. Only dispatches inside this context trigger their commands.
            commandBinder.Bind ("ON_JOIN_ROOM").To<OnJoinRoomCommand>();
            commandBinder.Bind ("ON_CONNECTION").To<OnConnectionCommand>();
            commandBinder.Bind("ON_CONNECTION_LOST").To<OnConnectionLostCommand>();
            commandBinder.Bind ("ON_CONNECTION_FAIL").To<OnConnectionFailCommand>();
            commandBinder.Bind ("ON_SESSION_LOGIN_COMPLETE").To<SendGooglePlayFailedPurchaseCommand>();
            commandBinder.Bind ("ON_LOGIN").To<OnLoginCommand>();
            commandBinder.Bind("REGISTER_GUEST_RESULT").To<OnRegisterGuestResponseCommand>();
            commandBinder.Bind ("ON_USER_ENTER_ROOM").To<OnUserEnterRoomCommand>();
            commandBinder.Bind ("ON_USER_EXIT_ROOM").To<OnUserExitRoomCommand>();
            commandBinder.Bind ("ON_EXTENSION_RESPONSE").To<OnExtensionResponseCommand>();
            // Because of Once, only the first cheat event in this context's lifetime runs the
            // command. Later GAME_COMUNICATE_MATCH_CHEAT events find no binding.
            commandBinder.Bind ("GAME_COMUNICATE_MATCH_CHEAT").To<CommunicateGameCheatToServerCommand>().Once();
            commandBinder.Bind ("GAME_START_CHANGING_ROUND").To<StartChangeRoundCommand>();

            commandBinder.Bind("REQUEST_PLAYER_INFO_TO_SERVER").To<OnPlayersInfoRequestCommand>();
            commandBinder.Bind("REQUEST_PLAYER_INFO_TO_SERVER_BY_USERNAME").To<OnPlayersInfoByUsernameRequestCommand>();
            commandBinder.Bind("REQUEST_ONLINE_PLAYER_LIST_TO_SERVER").To<OnOnlinePlayerListRequestCommand>();
            commandBinder.Bind("REQUEST_COUNT_ONLINE_PLAYER_TO_SERVER").To<OnOnlinePlayerCountRequestCommand>();
            commandBinder.Bind("REQUEST_RUNNING_MATCH_COUNT_TO_SERVER").To<OnRunningMatchesCountRequestCommand>();

            commandBinder.Bind("REQUEST_MATCH_INFO_TO_SERVER").To<OnMatchesInfoRequestCommand>();
            commandBinder.Bind("REQUEST_MATCH_LIST_TO_SERVER").To<OnMatchListRequestCommand>();
            commandBinder.Bind("REQUEST_RUNNING_MATCH_LIST_TO_SERVER").To<OnRunningMatchListRequestCommand>();

            commandBinder.Bind("REQUEST_ADD_FRIENDS").To<OnAddFriendsRequestCommand>();
            commandBinder.Bind("REQUEST_REMOVE_FRIENDS").To<OnRemoveFriendsRequestCommand>();
            commandBinder.Bind("MAX_ADD_FRIENDS_REACHED").To<OnMaxFriendsReachedCommand>();
            commandBinder.Bind("REQUEST_PLAYER_FRIENDS").To<OnPlayerFriendsRequestCommand>();

            commandBinder.Bind("REQUEST_BLOCK_PLAYER").To<OnBlockPlayerRequestCommand>();
            commandBinder.Bind("REQUEST_UNBLOCK_PLAYER").To<OnUnblockPlayerRequestCommand>();
            commandBinder.Bind("MAX_BLOCK_PLAYER_REACHED").To<OnMaxBlockReachedCommand>();

            commandBinder.Bind("REQUEST_HIGHSCORES_TO_SERVER").To<OnHighscoreRequestCommand>();
            commandBinder.Bind("REQUEST_RANKING_TO_SERVER").To<OnRankingRequestCommand>();

            commandBinder.Bind("REQUEST_REPORT_PLAYER").To<OnReportPlayerRequestCommand>();

            commandBinder.Bind("CHAT_MATCH_MESSAGE_SEND").To<OnChatMatchMessageRequestCommand>();
            commandBinder.Bind("CHAT_PRIVATE_MESSAGE_SEND").To<OnPrivateMatchMessageRequestCommand>();
            commandBinder.Bind("CHAT_PUBLIC_MESSAGE_SEND").To<OnPublicMessageRequestCommand>();

            // Activation and deactivation share one command type, so that command has to handle
            // both directions.
            commandBinder.Bind("ACTIVATE_PRODUCT").To<OnUpdateActiveProductsRequestCommand>();
            commandBinder.Bind("DEACTIVATE_PRODUCT").To<OnUpdateActiveProductsRequestCommand>();

            commandBinder.Bind("SESSION_PHRASES_ORDER_SAVED").To<OnUpdateSortPhrasesRequestCommand>();

            // Saving and updating settings run the same command. SESSION_SETTINGS_UPDATED is also
            // bridged, so an update dispatched in another context triggers it here as well.
            commandBinder.Bind("SESSION_SETTINGS_SAVED").To<SessionSettingsSavedCommand>();
            commandBinder.Bind("SESSION_SETTINGS_UPDATED").To<SessionSettingsSavedCommand>();
            commandBinder.Bind("LOGOUT").To<LogoutCommand>();

            commandBinder.Bind("SESSION_PLAYER_CHANGE_LOCATION").To<SessionPlayerChangeLocationCommand>();

            commandBinder.Bind("REQUEST_SESSION_PLAYER_SYNC").To<SyncSessionPlayerRequestCommand>();

            commandBinder.Bind("CHALLENGE_PLAYER").To<OnChallengePlayerCommand>();
            commandBinder.Bind("CHALLENGE_CONFIRM_BY_SESSION_PLAYER").To<OnConfirmChallengeByUserCommand>();
            // CHALLENGE_CONFIRM and CHALLENGE_REJECTED are also bridged, so their Notify commands
            // run here even when the event is dispatched in another context.
            commandBinder.Bind("CHALLENGE_CONFIRM").To<NotifyChallengeConfirmedCommand>();
            commandBinder.Bind("CHALLENGE_REJECTED_BY_USER").To<OnRejectChallengeCommand>();
            commandBinder.Bind("CHALLENGE_AUTO_REJECTED_BY_USER").To<OnAutoRejectChallengeCommand>();
            commandBinder.Bind("CHALLENGE_REJECTED").To<NotifyChallengeRejectedCommand>();

            commandBinder.Bind("REQUEST_PLAYER_IDS_TO_SERVER_BY_USERNAME_MATCH").To<OnPlayersUsernameMatchRequestCommand>();

            // Extension Response
            commandBinder.Bind(GenerateExtensionEvent("SM")).To<OnMatchStatusResponseCommand>();
            // Server extension responses are bound by the name the generator produces for each
            // short code. The code string here must match the one the event is dispatched under,
            // or the command never runs.
            commandBinder.Bind(GenerateExtensionEvent("Q")).To<OnRequestConnectionStatusCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Mix")).To<OnMatchesInfoResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Pix")).To<OnPlayersInfoResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Pox")).To<OnOnlinePlayerListResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Pcx")).To<OnOnlinePlayerCountResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Rmx")).To<OnRunningMatchesCountResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Mx")).To<OnMatchListResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Sx")).To<OnHighscoreResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("URx")).To<OnRankingResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cx")).To<OnCheckoutResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Fgx")).To<OnPlayerFriendsResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cmx")).To<OnChatMatchMessageResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cpx")).To<OnChatPrivateMessageResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Vx")).To<OnChatPublicMessageResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cwx")).To<ChangePasswordResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Dtx")).To <OnServerDatetimeResponseCommand>();

            commandBinder.Bind(GenerateExtensionEvent("Cplx")).To<OnChallengeReceivedCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Ccfx")).To<OnChallengeConfirmedCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Crjx")).To<OnChallengeRejectedCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Chprr")).To<OnChallengePlayerRejectResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cpaccr")).To<OnChallengePlayerAcceptsResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Cunarx")).To<OnChallengeUserNotAcceptRematchCommand>();

            commandBinder.Bind(GenerateExtensionEvent("Pmx")).To<OnPlayersUsernameMatchResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("sdx")).To<OnServerDisconnectReasonResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Pyx")).To<OnStartPaymentResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Pycx")).To<OnPaymentCompletedResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("MCx")).To<OnMatchCheatResponseCommand>();

            commandBinder.Bind(GenerateExtensionEvent("Rx")).To<OnRegisterResponseCommand>();
            // Two different types handle guest registration. This generated response goes to
            // OnRegisterGuestResponse, and the plain REGISTER_GUEST_RESULT event goes to
            // OnRegisterGuestResponseCommand.
            commandBinder.Bind(GenerateExtensionEvent("Rguestx")).To<OnRegisterGuestResponse>();
            commandBinder.Bind(GenerateExtensionEvent("Cemx")).To<OnBindEmailAndPasswordResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Bcctg")).To<OnBindEmailAccountToGuestCommand>();
            commandBinder.Bind(GenerateExtensionEvent("RFax")).To<OnRegisterFacebookAllowCommand>();
            commandBinder.Bind(GenerateExtensionEvent("RFdx")).To<OnRegisterFacebookDeniedCommand>();
            commandBinder.Bind(GenerateExtensionEvent("LFax")).To<OnLoginFacebookAllowCommand>();

            commandBinder.Bind(GenerateExtensionEvent("MDpx")).To<MaxDailyPointsReachedCommand>();

            commandBinder.Bind(GenerateExtensionEvent("VBsux")).To<OnVipBonusDueSubsriptionUpdateCommand>();
            
            // Uses the local created at the top of the method, so the binding matches the bridged
            // name exactly.
            commandBinder.Bind(EVENT_EXT_SYNC_SESSION_PLAYER).To<SyncSessionPlayerResponseCommand>();

            commandBinder.Bind(GenerateExtensionEvent("Sumanx")).To<ServerUnderMaintenanceResponseCommand>();

            // Google Play and Apple purchase responses are both bound here, even though
            // MapServices fixes IPaymentManager to the Android implementation.
            commandBinder.Bind(GenerateExtensionEvent("AndPx")).To<OnGooglePlayPurchaseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("AppPx")).To<OnApplePurchaseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("ARtdppPr")).To<OnAppleRestoredPurchaseCommand>();

            commandBinder.Bind(EVENT_EXT_CREATE_GIFT).To<OnGiftCreatedCommand>();
            commandBinder.Bind(EVENT_EXT_OPEN_GIFT).To<OnGiftOpenCommand>();

            commandBinder.Bind(GenerateExtensionEvent("Dfun")).To<OnDefineNameResponseCommand>();
            commandBinder.Bind(GenerateExtensionEvent("Uadts")).To<OnUserAdsInfoResponseCommand>();

            commandBinder.Bind(GenerateExtensionEvent("GtFaccr")).To<OnUserIdByFacebookAccessTokenCommand>();
            commandBinder.Bind(GenerateExtensionEvent("IFbgrq")).To<InvitedFacebookUsersCommand>();

            commandBinder.Bind(GenerateExtensionEvent("VrtSt")).To<OnVirtualStoreUpdatedRequestCommand>();

            // Chat commands are bound last, after the core command bindings, as with the chat
            // services and mediators.
            chatContextLoader.LoadCommands (this);
        }

        /// <summary>
        /// Thin wrapper that keeps the bindings short. It throws a NullReferenceException if called
        /// before MapServices creates the generator.
        /// </summary>
        private string GenerateExtensionEvent(string eventName)
        {
            return eventGenerator.GenerateExtensionEvent(eventName);
        }

        /// <summary>
        /// Throws on the first mismatch found, so at most one problem is reported per run.
        /// </summary>
        private void ValidateClasses()
        {
            // IsSubclassOf is false when the two types are equal, so ConfigGame must derive from
            // ApplicationConfiguration rather than be it.
            if (!typeof(GameNS.ConfigGame).IsSubclassOf(typeof(ApplicationConfiguration))) {
                throw new Exception("[CoreContext] GameNS.ConfigGame must extend  ApplicationConfiguration");
            }

            // GetInterface finds the interface by its full name string and returns null when the
            // type doesn't implement it. Renaming IMatchStatusHandle, or moving it out of CoreNS,
            // makes this check throw even while the type still implements it.
            if (typeof(GameNS.MatchStatusHandle).GetInterface("CoreNS.IMatchStatusHandle") == null) {
                throw new Exception("[CoreContext] GameNS.MatchStatusHandle must implements IMatchStatusHandle");
            }

            // Applies the same strict-subclass rule as the first check.
            if (!typeof(GameNS.MatchStatus).IsSubclassOf(typeof(MatchStatusBase))) {
                throw new Exception("[CoreContext] GameNS.MatchStatus must extend MatchStatusBase");
            }
        }

        /// <summary>
        /// Builds the object that MapServices binds by value as SmartfoxServerConnector.
        /// </summary>
        private SmartfoxServerConnector CreateSmarfoxServerConnector()
        {
            GameObject go = new GameObject ("SmartfoxServer Connector");
            // DontDestroyOnLoad keeps the object across scene loads, so the bound connector stays
            // valid after the scene that created it is unloaded.
            UnityEngine.Object.DontDestroyOnLoad(go);
            // AddComponent returns the component it has just attached, and Unity runs that
            // component's Awake before returning.
            SmartfoxServerConnector sfsConnector = go.AddComponent<SmartfoxServerConnector>();

            return sfsConnector;
        }

        /// <summary>
        /// Same pattern as the connector, for the blur manager view that MapServices binds by
        /// value.
        /// </summary>
        private BlurManagerView CreateBlurManager()
        {
            GameObject go = new GameObject ("Blur Manager");
            UnityEngine.Object.DontDestroyOnLoad(go);
            BlurManagerView view = go.AddComponent<BlurManagerView>();

            return view;
        }

        /// <summary>
        /// Disconnects from the server before the base context removes itself.
        /// </summary>
        public override void OnRemove()
        {
            // Resolving the mediator or disconnecting may throw, for example if the binding can't
            // be resolved. The empty catch swallows any such exception, so base.OnRemove always
            // runs.
            try
            {
                // GetInstance returns the shared singleton, building it now if nothing has asked
                // for it yet. The mediator then disconnects with the reason string
                // application_closed.
                injectionBinder.GetInstance<ISmartfoxServerMediator>().Disconnect(new DisconnectionReason("application_closed"));
            }
            catch { }

            base.OnRemove();
        }
    }
}
