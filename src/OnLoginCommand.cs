/*
 * Handles the server's login response. It reads the login result JSON from the event, builds the
 * session player, settings, phrase order, gifts and product status, and stores them in the
 * session. A minimum-client-version error then stops further work and sends the user to the
 * upgrade scene. Registered players get chat, ads, gifts, payments and design user variables set
 * up before the next scene or a match is entered, while guests are routed by platform and pending
 * scene. Other login errors are dispatched, and on the Login scene they are shown after a short
 * delay.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using uPromise;

namespace CoreNS
{
	public class OnLoginCommand : RawCommand
	{
		const string LOGIN_RESULT = "LOGIN_RESULT";
		
		public OnLoginCommand ()
		{
		}
		
		[Inject]
		public ISceneController sceneController { get; set; }
		[Inject]
		public IPlayerFactory factory { get; set; }
		[Inject]
		public ISession session { get; set; }
		[Inject]
		public ISerializer serializer {get; set; }
		[Inject]
		public IProductManager productManager { get; set; }
		[Inject]
		public IPhraseManager phraseManager {get; set; }
		[Inject]
		public IChatResolver chatResolver {get; set; }
		[Inject]
		public IChatManager chatManager {get; set; }
		[Inject]
		public IChatContainerRepository chatContainerRepository {get; set; }
		[Inject]
		public IPlayerInfoProvider playerInfoProvider { get; set; }
		[Inject]
		public IPaymentManager paymentManager { get; set; }
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
		[Inject]
		public IDesignManager designManager { get; set; }
		[Inject]
		public ISettingsManager sessionSettingsManager { get; set; }
		[Inject]
		public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher contextDispatcher { get; set; }
		[Inject]
		public ISettingsManager settingsManager { get; set; }
		[Inject]
		public IPlayerLoginDtoRepository playerLoginDtoRepository { get; set; }
		[Inject]
		public UserTracker userTracker { get; set; }
		[Inject]
		public IPlatformInfo platformInfo { get; set; }
		[Inject]
		public IUserGiftRequestManager userGiftRequestManager { get; set; }
		[Inject]
		public IRegister register { get; set; }
		[Inject]
		public ILogin login { get; set; }
		[Inject]
		public IAdsManager adsManager { get; set; }
		[Inject]
		public IPlatformInfo platform { get; set; }
		[Inject]
		public IFacebookGateaway fbGateaway { get; set; }
		[Inject]
		public DailyCoinsFlag dailyCoinsFlag { get; set; }

        private IPaymentConfigurable PaymentConfiguration
        {
            get
            {
                // Null when the payment manager does not implement IPaymentConfigurable.
                return paymentManager as IPaymentConfigurable;
            }
        }

		public override void Run ()
		{		
			dailyCoinsFlag.DeactiveSlotsFreeCoins ();
			LoginResult loginResult = CreateLoginResult ();
			ISessionPlayer player = CreateSessionPlayer (loginResult);
			
			List<FamilyProductDto> products = GetProducts (loginResult);
			List<IProductIdentifier> productIdentifiers = GetProductIdentifiers (loginResult);
			List<IPhrase> phrases = GetSortedPhrases (loginResult);

			ISettings settings = CreateSessionSettings (loginResult);

			// The concrete type is needed for ResetNextSceneAfterLogin.
			Login loginCasted = (Login)this.login;

			loaderPanelLauncher.Hide ();
			sfsMediator.ResetDisconnectReason ();
			// Session state is filled before the version check, so it is in place even when the
			// client is sent to upgrade.
			session.SavePlayer(player);
			session.InitializeSettings (settings);
			session.InitializeSortedPhrases (phrases);
			session.InitializeGifts (loginResult.userGifts);

			productManager.UpdateProductBuyStatus (products);
			productManager.UpdateProductActiveStatus (productIdentifiers);
			PaymentConfiguration.SetRealProducts (loginResult.realProducts);

			if (loginResult.errors.Contains ("LOGIN_ERROR_MIN_CLIENT_VERSION")) {
				this.manageFatalErrorMinClientVersion ();
				return;
			}

			// A session whose player is a guest, or no session at all, takes the guest path.
			if (session.HasSession () && !session.Player.IamGuest()) {
				this.managePostLogin (loginResult);		
			} else {
				ManagerGuestLogin (session.Player);
			}
			
			// This runs after managePostLogin has already copied the next scene into a local, so
			// the deferred scene change still uses the old value.
			loginCasted.ResetNextSceneAfterLogin ();

			if (loginResult.hasErrors ()) 
			{
				// The prompt waits 250 ms and is shown only if the Login scene is current. Any
				// other error code gets no prompt, though ON_LOGIN_ERROR is still dispatched at
				// once for every error.
				MyTimer.setTimeout(delegate {
					if (loginResult.errors.Contains ("LOGIN_ERROR_USER_DISABLED")) {
						if (sceneController.IsCurrentScene ("Login")) {
							notificationPanelLauncher.Prompt (Trans.Login.error_login_user_disabled);
						}
					} else if (loginResult.errors.Contains ("LOGIN_ERROR_BAD_CREDENTIAL")) {
						if (sceneController.IsCurrentScene ("Login")) {
							notificationPanelLauncher.Prompt (Trans.Login.error_login_bad_credentials);
						}
					}
				}, 250);

				dispatcher.Dispatch (CoreEvents.ON_LOGIN_ERROR, loginResult);
			}
		}
		
		private void manageFatalErrorMinClientVersion()
		{
			sfsMediator.Destroy ();
			sceneController.GoToUpgradeApplication ();
		}
		
		private List<IPhrase> GetSortedPhrases(LoginResult loginResult) {
			// Returns the phrases in the server's order. Each phrase is looked up by name and its
			// active flag is set from the DTO. A null deserialization yields an empty list.
			List<PhraseDto> phrasesDto = serializer.Deserialize<List<PhraseDto>>(loginResult.sortPhrases);
			List<IPhrase> phrases = new List<IPhrase>();
			
			if(phrasesDto == null) {
				return phrases;
			}
			
			phrasesDto.ForEach(delegate(PhraseDto phraseDto) {
				IPhrase phrase = phraseManager.FindPhraseByName(phraseDto.GetName());
				
				if(phraseDto.IsActive()) {
					phrase.Activate();
				} else {
					phrase.Deactivate();
				}
				phrases.Add(phrase);
			});
			
			return phrases;
		}	
		
		private void managePostLogin (LoginResult loginResult)
		{	
			// Captured now because Run resets the next scene right after this method returns.
			string nextSceneAfterLogin = this.login.NextSceneAfterLogin();
			bool isPlayingMatch = loginResult.isPlayingMatch;

			dailyCoinsFlag.ActiveSlotsFreeCoins (loginResult.canGetSlotsFreeCoins, loginResult.nextSlotsFreeCoins);
			this.ManageChat (loginResult);
			this.userTracker.ResetVisitHome ();
			dispatcher.Dispatch (CoreEvents.ON_SESSION_LOGIN_COMPLETE);
			
			// Token saving, chat activation, ads, gifts, iOS purchasing and the scene change all
			// run after the current call stack. ManageSfsUserVariable below therefore runs before
			// them.
			MyTimer.Defer (delegate {

				session.SaveLastSessionToken(new SessionToken(loginResult.sessionToken));
				
				// Chat activation waits two seconds, and any exception it throws is dropped.
				MyTimer.setTimeout(delegate {
					try {
						chatManager.ActivateChat();
					} catch {}
				}, 2000, true);
				
				MyTimer.Defer(() => {
					this.adsManager.InitializePlayerAds (session.Player);
                });
				
				this.ManageGift();

				if (this.platformInfo.IsIos()) 
				{
					ApplePaymentManager appleManager = this.paymentManager as ApplePaymentManager;
					appleManager.InitializeUnityIAP ();
				}

				// A player still in a match rejoins it instead of changing scene.
				if (isPlayingMatch) {
					sfsMediator.RequestEnterMatch();
				} else {
					ResolveSceneAfterLogin(nextSceneAfterLogin);
				}
				
			});

			this.ManageSfsUserVariable ();
		}
		
		private void ResolveSceneAfterLogin (string nextSceneAfterLogin)
		{
			// Only the exact string "CustomVenue" leads there; any other value, null included,
			// goes to Home.
			if(nextSceneAfterLogin == "CustomVenue") {
				sceneController.GoToCustomVenue ();
			} else {
				sceneController.GoToHome ();
			}
		}
	
		private void ManageGift ()
		{
			MyTimer.Defer (delegate {
				try
				{
					// Exceptions from the pending-gift request are dropped.
					userGiftRequestManager.RequestPendingGifts();
				}
				catch {}
			});
		}
		
		private void ManageChat (LoginResult loginResult)
		{
			List<ChatMessageDto> savedMessageDtos = new List<ChatMessageDto>();
			Promise<ChatContainerDto> promise = chatContainerRepository.Find();
			promise.Done(delegate(ChatContainerDto chatContainerDto) {
				
				// Server messages are deserialized only once the local chat container has loaded.
				List<ChatMessageDto> serverChatMessageDtos = loginResult.chatMessages.ConvertAll<ChatMessageDto>(DeserializeChatMessage);
			
				// Locally saved messages are reused only if they belong to the same username.
				// Otherwise the local chat is resolved with an empty list.
				if(chatContainerDto != null && chatContainerDto.sessionUsername.Equals(session.Player.Username)) {
					savedMessageDtos = chatContainerDto.AllMessages;
				} 
				
				// Local messages and the login bonus notice come before server messages. A failure
				// in either is dropped so that server messages are still resolved.
				try
				{
					chatResolver.ResolveLocalChat(savedMessageDtos);
					ManageLoginBonusChatMessage();
				}
				catch {}
				
				chatResolver.Resolve(serverChatMessageDtos);
			});
		}
		
		private void ManageLoginBonusChatMessage ()
		{
			ISessionPlayer player = session.Player;
			if (!player.HasLoginBonus) {
				return;
			}
			
			// Precedence: Premium overrides VIP, and iOS forces the regular calculator. Example: a
			// VIP Premium player on Android gets PremiumCoinsCalculator, but on iOS gets
			// RegularCoinsCalculator.
			ICoinCalculator calculator = new RegularCoinsCalculator();
			if (player.IsVip ()) {
				calculator = new VipCoinsCalculator();
			}
			
			if (player.IsPremium ()) {
				calculator = new PremiumCoinsCalculator();
			}

			if (this.platformInfo.IsIos ()) {
				calculator = new RegularCoinsCalculator();
			}
			
			string str = Trans.DailyCoins.daily_bonus_chat_message;

			// Fills the "coins" placeholder with the calculated bonus amount.
			string message = Trans.Vars (str, new Dictionary<string, string> () {
				{"coins", calculator.calculateLoginBonus(player.LoginBonus).Amount.ToString()}
			});
			
			chatManager.ReceiveNotificationMessage(new NotificationChatMessage(message));
		}
		
		private void ManageSfsUserVariable ()
		{
			IDesign design = designManager.GetActiveDesign ();
			// User variable "D" always carries the active design name, and "SD" is set only when a
			// secondary design exists. OnUserEnterRoomCommand reads both.
			sfsMediator.UpdateSfsUserVariable ("D", design.Name);
			
			IDesign secondaryDesign = designManager.GetActiveSecondaryDesign();
			
			if (secondaryDesign != null) {
				sfsMediator.UpdateSfsUserVariable ("SD", secondaryDesign.Name);
			}
		}
		
		private ChatMessageDto DeserializeChatMessage (string serializedMessage)
		{
			return serializer.Deserialize<ChatMessageDto> (serializedMessage);
		}
		
		private ISessionPlayer CreateSessionPlayer (LoginResult loginResult)
		{
			// Guest data is read only from playerData; friends, blocks, bonus, tokens and ratings
			// apply only to registered players.
			if (loginResult.isGuest) {
				GuestPlayerDto guestPlayer = serializer.Deserialize<GuestPlayerDto> (loginResult.playerData);		
				return factory.CreateGuestSessionPlayer (guestPlayer);
			}
			
			PlayerDto player = serializer.Deserialize<PlayerDto> (loginResult.playerData);	
			
			LoginBonusInfo loginBonusInfo = new LoginBonusInfo(
				loginResult.loginBonus,
				loginResult.vipBonus,
				loginResult.hasLoginBonus,
				loginResult.hasVipBonus
			);			
			
			// Friend and blocked lists are tied to the deserialized player's userId.
			ISessionPlayer sessionPlayer = factory.CreateSessionPlayer (player, new UserFriends (loginResult.friendIds, player.userId), new BlockedPlayers (loginResult.blockedIds, player.userId), loginBonusInfo, loginResult.facebookBusinessToken, loginResult.email, new SessionToken (loginResult.sessionToken), loginResult.userRatings);
			
			return sessionPlayer;
		}
		
		private ISettings CreateSessionSettings (LoginResult loginResult)
		{
			// Guests get new settings holding only the system language instead of server settings.
			if (loginResult.isGuest) {
				SessionSettingsDto newGuestSettingsDto = new SessionSettingsDto();
				newGuestSettingsDto.language = sessionSettingsManager.GetSystemLanguage();
				return new SessionSettingsProxy(newGuestSettingsDto);
			}
			
			SessionSettingsDto settingsDto = serializer.Deserialize<SessionSettingsDto> (loginResult.settings);
			return new SessionSettingsProxy (settingsDto);
		}
				
		private LoginResult CreateLoginResult ()
		{
			// The event payload is an SFS event whose "data" parameter holds the response object,
			// with the JSON under the LOGIN_RESULT key.
			Sfs2X.Core.BaseEvent baseEvent = (Sfs2X.Core.BaseEvent) evt.data;
			ISFSObject responseParams = (ISFSObject) baseEvent.Params["data"];
			
			string json = responseParams.GetUtfString (LOGIN_RESULT);
			LoginResult loginResult = serializer.Deserialize<LoginResult> (json);
			return loginResult;
		}
		
		private List<FamilyProductDto> GetProducts (LoginResult loginResult)
		{
			FamilyProductDto[] productsArray = serializer.Deserialize<FamilyProductDto[]> (loginResult.products);
			return new List<FamilyProductDto> (productsArray);
		}
		
		private List<IProductIdentifier> GetProductIdentifiers (LoginResult loginResult)
		{
			List<IProductIdentifier> productIdentifiers = new List<IProductIdentifier>();
			
			// A null active product list gives an empty list; each entry is a checkout id turned
			// into a product identifier.
			if (loginResult.activeProducts == null) {
				return productIdentifiers;
			}
			
			loginResult.activeProducts.ForEach(delegate(string serializedProduct) {
				IProductIdentifier productIdentifier = ProductIdentifier.CreateFromCheckoutId(serializedProduct);
				productIdentifiers.Add(productIdentifier);
			});
			return productIdentifiers;
		}
		
		void ManagerGuestLogin (ISessionPlayer player)
		{
			// Facebook iframe guests are sent to Facebook login, and iOS guests are registered as
			// a new guest with an empty name, undefined sex and the system language. Both run
			// deferred and skip the scene routing below.
			if (platform.IsFacebookIframe ()) {
				MyTimer.Defer(() => {
					fbGateaway.Login();
                });
                return;
			} 
			
			if (platform.IsIos ()) {
				MyTimer.Defer(() => {
					register.SubmitGuest(string.Empty, new UndefinedSex(), settingsManager.GetSystemLanguage());
                });
				return;
			}
			
			// For a pending "SetAtlas" scene, Home is chosen when no guest is stored locally and
			// Login otherwise. Any pending scene other than "Login" leads to Login, and an already
			// pending Login only hides the loader.
			if (sceneController.SceneChangeInfo.NextScene.Equals("SetAtlas")) {
				bool existsGuest = playerLoginDtoRepository.ExistsGuest();
				if (!existsGuest) {
					sceneController.GoToHome();
				} else {
					sceneController.GoToLogin();
				}
			} else if(!sceneController.SceneChangeInfo.NextScene.Equals("Login")) {			
				sceneController.GoToLogin();
			} else {
				loaderPanelLauncher.Hide();
			}
		}
		
		void SetSystemLanguage ()
		{
			I2.Loc.LocalizationManager.CurrentLanguage = settingsManager.GetSystemLanguage();
		}
	}
}
