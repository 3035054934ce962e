/*
 * Declares a long list of injected dependencies: server connector, managers, providers, chat,
 * payment, scene and asset loaders. Run has an empty body. StrangeIoC fills each [Inject] property
 * when it creates the command, so running it only makes the injector resolve every one of these
 * bindings before Run. A missing binding for any listed type makes injection fail before Run is
 * reached.
 */
using UnityEngine;

using CoreNS;
using strange.extensions.injector.api;
using GameNS;

namespace CoreNS {
	public class IocLoaderCommand : RawCommand {
		

		/// <summary>
		/// These are the same connector and mediator types that CoreStartCommand injects. They
		/// resolve to shared instances only if they are bound as singletons.
		/// </summary>
		[Inject]
		public SmartfoxServerConnector connector { get; set; }
		
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public IPlatformInfo platform { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject]
		public IActionResolver actionResolver { get; set; }

		[Inject]
		public IDesignManager designManager { get; set; }
		
		[Inject]
		public IPhraseManager phraseManager { get; set; }

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		[Inject]
		public IRelationshipProvider relationshipProvider {get;set;}

		[Inject]
		public IRelationshipManager relationshipManager {get;set;}

		[Inject]
		public IHighscoreProvider highscoreProvider {get;set;}

		[Inject]
		public IPlayerInfoProvider playerInfoProvider {get;set;}

		[Inject]
		public IOnlinePlayerProvider onlinePlayerProvider {get;set;}

		[Inject]
		public IMatchInfoProvider matchInfoProvider {get;set;}

		[Inject]
		public INotificationPanelLauncher notificationLauncher {get;set;}

		[Inject]
		public IHttpGateaway httpGateaway {get;set;}

		[Inject]
		public IChatManager chatManager {get;set;}
		
		[Inject]
		public IChatContainer chatContainer { get; set; }

		[Inject]
		public IChatResolver chatResolver {get;set;}
		
		[Inject]
		public ISettingsManager settingsManager { get; set; }
		
		[Inject]
		public IPasswordValidator passwordValidator {get;set;}

		[Inject]
		public IPlayerLoginDtoRepository playerLogingDtoRepository {get;set;}


		[Inject]
		public IPlayerStatusManager playerStatusManager {set;get;}
	
		[Inject]
		public IPlayerFactory playerFactory {set;get;}

		[Inject]
		public IChallengeManager challengeManager {set;get;}

		
		[Inject]
		public IAssetsBundleManager assetsBundleManager { set;get;}
		

		[Inject]
		public IAssetsLoaderResolver assetsLoaderResolver { set;get;}

		/// <summary>
		/// Concrete loader classes are requested here rather than interfaces. Each class must be
		/// bound, or be constructible, by the injection binder for this command to be created.
		/// </summary>
		[Inject]
		public AvatarAssetLoader avatarAssetLoader { get;set;}

		[Inject]
		public SlotsHomeAssetLoader slotsHomeAssetLoader { get;set;}

		[Inject]
		public CustomVenuesAssetLoader customVenuesAssetLoader { get;set;}

		[Inject]
		public CustomMatchAssetLoader customMatchAssetLoader {get;set;}

		[Inject]
		public ResyncronizeAssetLoader resyncronizeAssetLoader { get;set;}

		[Inject]
		public GameAssetLoader gameAssetLoader { get;set;}

		[Inject]
		public IPaymentManager paymentManager {set;get;}


		[Inject]
		public ISystemStatus systemStatus {set;get;}
	

		[Inject]
		public IChatFactory chatFactory {set;get;}


		[Inject]
		public IChatContainerRepository chatContainerRepository {set;get;}

		[Inject]
		public SceneTransitionService sceneTransitionService {set;get;}

		[Inject]
		public LiveRegisterLauncher liveRegisterLauncher { get; set; }
		

		/// <summary>
		/// The body is empty. All of the command's effect happens during property injection.
		/// </summary>
		public override void Run() {
			
		}


	}
}
