/*
 * Backs the entry login panel. Init registers it as the panel loader's base object and dispatches
 * the blur-collider event on a deferred call. Its buttons open the email login or register panels
 * and start Facebook or guest login. The isLastLoginGuest flag records whether the latest attempt
 * used a stored guest session token; OnLoginError, called by LoginMediator, reads it and deletes
 * that stored guest so the next LoginAsGuest registers a fresh one.
 */
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class LoginView : EventView
	{
		[Inject]
		public IRegister				register										{ get; set; }

		[Inject]
		public ISettingsManager			settingsManager									{ get; set; }

		[Inject]
		public ILogin					login											{ get; set; }

		[Inject]
		public ISceneController			sceneController									{ get; set; }
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher			contextDispatcher								{ get; set; }

		[Inject]
		public IPanelLoader				panelLoader										{ get; set; }

		[Inject]
		public ILoaderPanelLauncher		loaderPanelLauncher								{ get; set; }

		[Inject]
		public IPlatformInfo			platformInfo									{ get; set; }

		[Inject]
		public IFacebookGateaway		fbGateaway										{ get; set; }

		[Inject]
		public ISession					session											{ get; set; }
		
		[Inject]
		public IPlayerLoginDtoRepository	playerLoginDtoRepository					{ get; set; }

		[Inject]
		public IAnalyticsManager		analyticsManager								{ get; set; }

		public UIWidget shortcutLogin;
		
		/// <summary>
		/// Set true only in the stored-guest branch of LoginAsGuest; the other login entry points
		/// clear it.
		/// </summary>
		private bool isLastLoginGuest = false;

		public void Init()
		{
			MySprite.Deactivate(this.shortcutLogin);

			this.panelLoader.SetBaseGameObject(this.gameObject);

			MyTimer.Defer(delegate() {
				this.contextDispatcher.Dispatch(CoreEvents.HIDE_BLUR_COLLIDER);
			});
		}

		public void LoginWithFacebook()
		{
			this.isLastLoginGuest = false;
			this.fbGateaway.Login();
			try {
			}catch{
			}
		}

		public void EnableLoginWithFacebook()
		{
			this.isLastLoginGuest = false;
			try {
			}catch{
			}
		}

		public void DisableLoginWithFacebook()
		{
			try {
			}catch{
			}
		}

		public void GoToRegisterWithEmail()
		{
			this.isLastLoginGuest = false;
			this.panelLoader.Go(new DefaultPanelLoaderModel(RegisterWithEmailView.RESOURCES_NAME));
		}

		public void LoginWithEmail()
		{
			this.isLastLoginGuest = false;
			this.panelLoader.Go(new DefaultPanelLoaderModel(LoginWithEmailView.RESOURCES_NAME));
		}

		public void LoginAsGuest()
		{
			// With no stored guest, a new guest is registered with an empty nick and the scene
			// goes home at once without the loader. With one, its username and session token are
			// submitted and the loader covers the wait.
			if (!this.playerLoginDtoRepository.ExistsGuest()) {
				this.isLastLoginGuest = false;
				this.register.SubmitGuest(string.Empty, new UndefinedSex(), this.settingsManager.GetSystemLanguage());
				this.sceneController.GoToHome();

			} else {
				this.isLastLoginGuest = true;
				PlayerLoginDto lastGuestLogin = this.playerLoginDtoRepository.FindGuest();
				this.login.SubmitSessionTokenLogin(lastGuestLogin.username, lastGuestLogin.sessionToken);
				this.loaderPanelLauncher.Show();
			}
		}

		public void OnLoginError()
		{
			if(this.isLastLoginGuest) {
				this.playerLoginDtoRepository.RemoveGuest();
			}
		}
	}
}
