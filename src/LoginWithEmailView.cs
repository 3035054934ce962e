/*
 * Handles the email-or-nick login panel. Awake caches the two UIInput components, Init focuses the
 * first field on the web player and in the editor, and Update toggles the placeholder labels every
 * frame. Login submits the credentials through the login service; the panel can also open the
 * register panel or, on mobile, a password-recovery page.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LoginWithEmailView : EventView
	{
		public const string RESOURCES_NAME = "Login/Login Email Panel";

		public GameObject 		emailNickInput;
		public GameObject		passwordInput;

		private UIInput			emailNickInputComponent;
		private UIInput			passwordInputComponent;
		
		public UILabel			placeholderNick;
		public UILabel			placeholderPassword;

		[Inject]
		public ILogin					login											{ get; set; }
		
		[Inject]
		public IPanelLoader				panelLoader										{ get; set; }
		
		[Inject]
		public IPlatformInfo			platformInfo									{ get; set; }
		
		[Inject]
		public ILoaderPanelLauncher		loaderPanelLauncher								{ get; set; }

		[Inject]
		public ILanguageNormalizer		languageNormalizer								{ get; set; }

		[Inject]
		public ISFSConfig				sfsConfig										{ get; set; }

		[Inject]
		public ISession					session											{ get; set; }
		
		/// <summary>
		/// Update, Init and TabToPassword use these cached components, so both input objects must
		/// carry a UIInput by the time Awake runs.
		/// </summary>
		private void Awake() {
			this.emailNickInputComponent = this.emailNickInput.GetComponent<UIInput>();
			this.passwordInputComponent = this.passwordInput.GetComponent<UIInput>();
		}
	
		public void Init()
		{
			MyTimer.setTimeout(delegate() {

			}, 1500, true);

			if(this.platformInfo.IsWebPlayer() || this.platformInfo.IsUnityEditor()) {
				this.SelectInput(this.emailNickInputComponent);
			}
		}
		
		private void Update()
		{
			// A placeholder shows only while its field is empty and unselected; focusing or typing
			// hides it.
			if(string.Empty == this.emailNickInputComponent.value && ! this.emailNickInputComponent.isSelected) {
				MySprite.Activate(this.placeholderNick);
			} else {
				MySprite.Deactivate(this.placeholderNick);
			}
			
			if(string.Empty == this.passwordInputComponent.value && ! this.passwordInputComponent.isSelected) {
				MySprite.Activate(this.placeholderPassword);
			} else {
				MySprite.Deactivate(this.placeholderPassword);
			}
		}

		#region Buttons actions

		public void GoToRegisterWithEmail()
		{
			this.panelLoader.Go(new DefaultPanelLoaderModel(RegisterWithEmailView.RESOURCES_NAME));
		}

		public void GoToRecoverPassword()			
		{
			MyTimer.Defer(delegate() {
			});
			
			if(this.platformInfo.IsMobile()) {
				UnityEngine.Application.OpenURL(GetReconverUrl());
			}
		}

		private string GetReconverUrl()
		{
			string language = this.languageNormalizer.TranslateToLocale(this.session.Settings.Language);
			if(language == "en") {
				language = string.Empty;
			} else {
				language = "/" + language;
			}

			return this.sfsConfig.AssetsBundleUrl() + language + "/resetting/request";
		}
	
		public void TabToPassword()
		{
			SelectInput(this.passwordInputComponent);
		}

		public void Login()
		{
			// Both values must be non-empty or nothing is sent and no message appears; unlike the
			// live-register panel, no venue is passed.
			string nick = this.emailNickInput.GetComponent<UIInput>().value;
			string password = this.passwordInput.GetComponent<UIInput>().value;
			if(nick != string.Empty && password != string.Empty) {
				this.login.Submit(nick, password);
				this.loaderPanelLauncher.Show();
			}
		}
		
		private void SelectInput(UIInput input)
		{
			UICamera.currentScheme = UICamera.ControlScheme.Controller;
			UICamera.hoveredObject = input.gameObject;
			input.isSelected = true;
		}

		#endregion
	}
}
