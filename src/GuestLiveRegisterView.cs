/*
 * Drives one panel with three zones: a main zone with guest and Facebook options, an email login
 * zone, and an email register zone that also serves a registered guest who adds an email account.
 * The private zone string selects which container Render shows, and the Go methods set it and
 * re-render. Form actions validate input, turn on error labels, submit through the injected
 * register or login services and show the loader. The mediator feeds the results back into the
 * ProcessRegisterResult overloads and ProcessBindEmailAccountResult. Whether the session player is
 * a registered guest changes which buttons appear and which request is sent.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
/// <summary>
/// Pide login previo
/// Se loguea como guest o con login y contrasena
/// Completar datos de registro
/// </summary>
	public class GuestLiveRegisterView : View
	{
		public const string RESOURCES_NAME = "Login/Guest Life Regiter";

		public const string SELECTED_SPRITE = "radiobutton-checked";
		public const string DESELECTED_SPRITE = "radiobutton-unchecked";

		/// <summary>
		/// Render compares zone against these four names; REGISTER and REGISTER_GUEST draw the same
		/// register container.
		/// </summary>
		public const string MAIN = "main";
		public const string REGISTER = "register";
		public const string REGISTER_GUEST = "register-guest";
		public const string LOGIN = "login";

		public UILabel			mainTitleText;

		public UIInput			nickIosInput;
		public UILabel			errorIosNick;
		public UILabel			errorIosRegister;

		public UIWidget			mainContainer;
		public UIButton			loginAsGuestButton;
		public UIGrid			mainGrid;

		public UIWidget			registerContainer;
		public UILabel			registerTitle;
		public UIInput			registerNickInput;
		public UIInput			registerEmailInput;
		public UIInput			registerPasswordInput;
		public UISprite			registerManRadioButton;
		public UISprite			registerWomanRadioButton;
		public UILabel			registerErrorNick;
		public UILabel			registerErrorEmail;
		public UILabel			registerErrorPassword;
		public UILabel			registerErrorRegister;
		public UIWidget			registerSelectGender;
		public UIButton			registerCloseButton;
		public UIButton			registerGoToMainButton;

		public UIWidget			loginContainer;
		public UIInput			loginNickOrMailInput;
		public UIInput			loginPasswordInput;

		/// <summary>
		/// Set from outside before Show and compared with the LiveRegisterLauncher reason constants
		/// to pick the titles and, for the play reason, the scene to open after login.
		/// </summary>
		public string 			reason;

		[Inject]
		public INickValidator		nickValidator									{ get; set; }
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher		contextDispatcher								{ get; set; }
		
		[Inject]
		public IRegister			register										{ get; set; }
		
		[Inject]
		public ILogin				login											{ get; set; }
		
		[Inject]
		public ILoaderPanelLauncher	loaderPanelLauncher								{ get; set; }
		
		[Inject]
		public ISettingsManager		settingsManager									{ get; set; }
		
		[Inject]
		public ISceneController		sceneController									{ get; set; }
		
		[Inject]
		public SceneTransitionService	sceneTransitionService						{ get; set; }
		
		[Inject]
		public IPanelLoader			panelLoader										{ get; set; }
		
		[Inject]
		public IPlatformInfo		platformInfo									{ get; set; }
		
		[Inject]
		public ISession				session											{ get; set; }

		[Inject]
		public ISmartfoxServerMediator		sfsMediator									{ get; set; }

		[Inject]
		public IFacebookGateaway			fbGateaway									{ get; set; }

		[Inject]
		public IGeoLocator			geoLocator										{ get; set; }
		
		[Inject]
		public IEmailValidator		emailValidator									{ get; set; }
		
		[Inject]
		public IPasswordValidator	passwordValidator								{ get; set; }

		[Inject]
		public ILanguageNormalizer	languageNormalizer								{ get; set; }

		[Inject]
		public ISFSConfig			sfsConfig										{ get; set; }

		/// <summary>
		/// Man is the selected radio button until SelectWoman runs; OldGuestRegister replaces it
		/// with UndefinedSex, which RegisterwithEmail would then send.
		/// </summary>
		private ISex sex                            						   		= new Man();
		/// <summary>
		/// Sent with an email registration whenever the geolocation callback has not yet replaced
		/// it.
		/// </summary>
		private ILocation location													= new Location("GB");
		/// <summary>
		/// Starts at MAIN; Init moves a registered guest straight to REGISTER_GUEST.
		/// </summary>
		private string zone 														= MAIN;

		public void Init ()
		{
			// Each Init resets the sex to Man and starts an asynchronous country lookup whose
			// callback, onGeoLocation, overwrites location.
			sex = new Man();
			geoLocator.GetCountry(onGeoLocation);

			MySprite.Deactivate(errorIosNick);
			MySprite.Deactivate(errorIosRegister);

			if(session.Player.IamRegisteredGuest()) {
				zone = REGISTER_GUEST;
			}

			this.Show();
		}

		public void Show()
		{
			// The title starts as the generic action text and is replaced when reason equals a
			// known constant, e.g. CHAT_REASON gives live_register_to_chat_text; the
			// suggest-registered-guest reason reuses the play text.
			string message = Trans.Login.live_register_to_action_text;
			if(reason == LiveRegisterLauncher.PLAY_REASON) {
				message = Trans.Login.live_register_to_play_text;
			}
			if(reason == LiveRegisterLauncher.CHALLENGE_REASON) {
				message = Trans.Login.live_register_to_challenge_text;
			}
			if(reason == LiveRegisterLauncher.CHAT_REASON) {
				message = Trans.Login.live_register_to_chat_text;
			}
			if(reason == LiveRegisterLauncher.COIN_REASON) {
				message = Trans.Login.live_register_to_buy_coins_text;
			}
			if(reason == LiveRegisterLauncher.VIP_REASON) {
				message = Trans.Login.live_register_to_buy_vip_text;
			}
			if(reason == LiveRegisterLauncher.SUGGEST_REGISTERED_GUEST_REASON) {
				message = Trans.Login.live_register_to_play_text;
			}

			this.mainTitleText.text = message;

			this.registerTitle.text = Trans.Login.RegisterOnCasualArena;
			// Only the force-registered-guest reason changes the register title; every other
			// reason keeps the default.
			if(reason == LiveRegisterLauncher.FORCE_REGISTERED_GUEST_REASON) {
				this.registerTitle.text = Trans.Login.RegisterOnToPlay;
			}

			MySprite.Activate(this);

			// Alpha is snapped to zero and the position reset, then tweened back to full alpha so
			// the panel fades in.
			MySprite.TweenAlphaAni(this.gameObject, 0.0f, 0.0f);
			MySprite.setY(this.gameObject, 0.0f, -1.0f);
			MySprite.TweenAlphaAni(this.gameObject, 1.0f, 0.5f);

			// Render draws whatever zone was last chosen, so calling Show again does not return to
			// the main zone.
			Render();
		}

		public void TabToLoginPassword ()
		{
			this.SelectInput(this.loginPasswordInput);
		}

		public void TabToRegisterPassword ()
		{
			this.SelectInput(this.registerPasswordInput);
		}

		public void TabToRegisterEmail ()
		{
			this.SelectInput(this.registerEmailInput);
		}

		private void Render()
		{
			// Every assignment to zone uses one of the four constants, so exactly one branch runs.
			if(MAIN == zone) {
				RenderMain();
			}
			if(LOGIN == zone) {
				RenderLogin();
			}
			if(REGISTER == zone) {
				RenderRegister();
			}
			if(REGISTER_GUEST == zone) {
				RenderRegister();
			}
		}

		private void RenderMain()
		{
			MySprite.Activate(this.mainContainer);
			MySprite.Deactivate(this.registerContainer);
			MySprite.Deactivate(this.loginContainer);

			// The guest button is switched on first and then off again when the player is already
			// a registered guest.
			MySprite.Activate(this.loginAsGuestButton);
			if(session.Player.IamRegisteredGuest()) {
				MySprite.Deactivate(this.loginAsGuestButton);
			}

			// Reposition is deferred so the grid lays out after the button activation changes
			// above.
			MyTimer.Defer(delegate() {
				this.mainGrid.Reposition();
			});
		}

		private void RenderLogin()
		{
			MySprite.Deactivate(this.mainContainer);
			MySprite.Deactivate(this.registerContainer);
			MySprite.Activate(this.loginContainer);

			// Only non-mobile platforms get automatic focus on the first field.
			if(!platformInfo.IsMobile()) {
				this.SelectInput(this.loginNickOrMailInput);
			}
		}

		private void RenderRegister()
		{
			// A registered guest gets a close button; anyone else gets a button back to the main
			// zone instead.
			MySprite.Deactivate(this.registerCloseButton);
			MySprite.Activate(this.registerGoToMainButton);
			if(this.session.Player.IamRegisteredGuest()) {
				MySprite.Activate(this.registerCloseButton);
				MySprite.Deactivate(this.registerGoToMainButton);
			}

			MySprite.Deactivate(this.mainContainer);
			MySprite.Activate(this.registerContainer);
			MySprite.Deactivate(this.loginContainer);

			if(!platformInfo.IsMobile()) {
				this.SelectInput(this.registerNickInput);
			}
		}

		#region "Actions and button callbacks"

		/// <summary>
		/// Hides the loader, re-enables the back button and pops this panel through
		/// panelLoader.Back; used by mediator events and after a successful registration or bind.
		/// </summary>
		public void Hide()
		{
			this.loaderPanelLauncher.Hide();
			this.panelLoader.EnableBackButton();
			this.panelLoader.Back();
		}

		public void LoginWithFacebook()
		{
			ISessionPlayer player = session.Player;
			// A registered guest binds Facebook to the existing player; anyone else starts a plain
			// Facebook login.
			if(player.IamRegisteredGuest()) {
				this.fbGateaway.BindFacebookAccount(player);
			} else {
				this.fbGateaway.Login();
			}
			try {
			}catch{
			}
		}
		
		public void GoToMain()
		{
			this.zone = MAIN;
			Render();
		}
		
		public void GoToLoginWithEmail()
		{
			this.zone = LOGIN;
			Render();
		}
		
		public void GoToRegisterWithEmail()
		{
			this.zone = REGISTER;
			Render();
		}
		
		public void RegisterAsGuest()
		{
			// Only the play reason names a scene to open after login; other reasons pass an empty
			// string. The guest is submitted with an empty nick, undefined sex and the system
			// language.
			string venueNextScene = string.Empty;
			if(this.reason == LiveRegisterLauncher.PLAY_REASON) {
				venueNextScene = "CustomVenue";
			}

			this.login.SetNextSceneAfterLogin(venueNextScene);
			this.register.SubmitGuest(string.Empty, new UndefinedSex(), this.settingsManager.GetSystemLanguage());
			this.loaderPanelLauncher.Show();
		}

		/// <summary>
		/// Reads the iOS nick field; an invalid nick shows its error and returns before any
		/// request. A valid nick renames a registered guest through the server mediator, otherwise
		/// it submits a new guest with that nick; the loader shows in both cases.
		/// </summary>
		public void OldGuestRegister()
		{
			string nick = this.nickIosInput.value;
			bool nickIsValid = this.nickValidator.IsValid(nick);

			MySprite.Deactivate(errorIosNick);
			
			if(!nickIsValid) {
				MySprite.Activate(errorIosNick);
				return;
			}
			this.sex = new UndefinedSex();

			if(this.session.Player.IamRegisteredGuest()) {
				this.sfsMediator.RequestChangeUsername(new ChangeUsernameRequest(nick));
			} else {
				this.register.SubmitGuest(nick, this.sex, this.settingsManager.GetSystemLanguage());
			}

			this.loaderPanelLauncher.Show();
		}

		/// <summary>
		/// The mediator calls this overload only for guest responses with errors, so it shows the
		/// register error without inspecting the response.
		/// </summary>
		public void ProcessRegisterResult(RegisterGuestResponse response)
		{
			this.loaderPanelLauncher.Hide();
			MySprite.Activate(errorIosRegister);
			MySprite.Deactivate(errorIosNick);
		}
		
		/// <summary>
		/// Shows the same labels as the guest error result but leaves the loader as it is.
		/// </summary>
		public void ShowNameError()
		{
			MySprite.Activate(errorIosRegister);
			MySprite.Deactivate(errorIosNick);
		}
		
		public void RegisterwithEmail()
		{
			string nick = this.registerNickInput.value;
			string email = this.registerEmailInput.value;
			string password = this.registerPasswordInput.value;

			// All three validators run before any return, so every invalid field gets its label at
			// once; a valid nick and email with a bad password shows only registerErrorPassword
			// and sends nothing.
			bool nickIsValid = this.nickValidator.IsValid(nick);
			bool emailIsValid = this.emailValidator.IsValid(email);
			bool passwordIsValid = this.passwordValidator.IsValid(new Password(password));

			MySprite.Deactivate(this.registerErrorNick);
			MySprite.Deactivate(this.registerErrorEmail);
			MySprite.Deactivate(this.registerErrorPassword);
			
			if(!nickIsValid) {
				MySprite.Activate(this.registerErrorNick);
			}
			if(!emailIsValid) {
				MySprite.Activate(this.registerErrorEmail);
			}
			if(!passwordIsValid) {
				MySprite.Activate(this.registerErrorPassword);
			}
			
			if(!nickIsValid || !emailIsValid || !passwordIsValid) {
				return;
			}

			// A registered guest binds the email account to its UserId, with no location or
			// language; others submit a full registration including location and system language.
			if(this.session.Player.IamRegisteredGuest()) {
				this.register.SubmitBindEmailAccountToGuest(this.session.Player.UserId, nick, email, password, sex);
			} else {
				this.register.Submit(nick, email, password, sex, location, settingsManager.GetSystemLanguage());
			}

			this.loaderPanelLauncher.Show();
		}

		#endregion

		public void onGeoLocation(ILocation location)
		{
			this.location = location;
		}

		#region Radio buttons

		/// <summary>
		/// If neither check is true, both sprites keep their current names.
		/// </summary>
		private void RenderRadioButtons()
		{
			if(sex.IsMan()) {
				this.registerManRadioButton.spriteName = SELECTED_SPRITE;
				this.registerWomanRadioButton.spriteName = DESELECTED_SPRITE;
			}
			if(sex.IsWoman()) {
				this.registerManRadioButton.spriteName = DESELECTED_SPRITE;
				this.registerWomanRadioButton.spriteName = SELECTED_SPRITE;
			}
		}
		
		public void SelectMan()
		{
			sex = new Man();
			RenderRadioButtons();
		}
		
		public void SelectWoman()
		{
			sex = new Woman();
			RenderRadioButtons();
		}

		#endregion

		#region Login with email

		public void LoginWithEmail()
		{
			string nick = this.loginNickOrMailInput.value;
			string password = this.loginPasswordInput.value;
			string venue = string.Empty;

			if(this.reason == LiveRegisterLauncher.PLAY_REASON) {
				venue = "CustomVenue";
			}
			
			// Both fields must be non-empty; otherwise nothing is sent and no error is shown. The
			// play reason adds CustomVenue as the venue.
			if(nick != string.Empty && password != string.Empty) {
				this.login.Submit(nick, password, venue);
				this.loaderPanelLauncher.Show();
			}
		}

		/// <summary>
		/// Puts NGUI's UICamera in the controller scheme and hovers the input's object before
		/// selecting it, moving focus to that field; the Tab methods use it to step between fields.
		/// </summary>
		private void SelectInput(UIInput input)
		{
			UICamera.currentScheme = UICamera.ControlScheme.Controller;
			UICamera.hoveredObject = input.gameObject;
			input.isSelected = true;
		}

		#endregion

		#region recover password

		public void GoToRecoverPassword()
		{
			MyTimer.Defer(delegate() {
			});
			
			// Only mobile platforms open the recovery page; elsewhere this call changes nothing
			// visible.
			if(this.platformInfo.IsMobile()) {
				UnityEngine.Application.OpenURL(GetReconverUrl());
			}
		}

		private string GetReconverUrl()
		{
			// Locale "en" yields the base URL plus "/resetting/request"; any other locale, e.g.
			// "es", yields the base plus "/es/resetting/request".
			string language = this.languageNormalizer.TranslateToLocale(this.session.Settings.Language);
			if(language == "en") {
				language = string.Empty;
			} else {
				language = "/" + language;
			}

			return this.sfsConfig.AssetsBundleUrl() + language + "/resetting/request";
		}
	
		#endregion
		
		#region "register callbacks"
		
		public void ProcessRegisterResult(RegisterResponse response)
		{
			// Nick and password are read from the fields when the response arrives, not stored at
			// submit time. Success closes the panel and logs in with them under the loader;
			// failure shows the register error.
			string registeredName = this.registerNickInput.value;
			string registeredPassword = this.registerPasswordInput.value;	

			this.loaderPanelLauncher.Hide();
			if(!response.HasErrors()) {
				this.Hide();
				this.login.Submit(registeredName, registeredPassword);
				this.loaderPanelLauncher.Show();
			} else {
				MySprite.Activate(registerErrorRegister);
			}
		}

		public void ProcessBindEmailAccountResult(BindEmailAccountToGuestResponse response)
		{
			// Same flow as the email registration result: success closes the panel and logs in
			// with the current field values, failure shows the register error.
			string registeredName = this.registerNickInput.value;
			string registeredPassword = this.registerPasswordInput.value;	
			
			this.loaderPanelLauncher.Hide();
			if(!response.HasErrors()) {
				this.Hide();
				this.login.Submit(registeredName, registeredPassword);
				this.loaderPanelLauncher.Show();
			} else {
				MySprite.Activate(this.registerErrorRegister);
			}
		}
		
		#endregion
	}
}
