/*
 * Standalone email registration panel. Init clears all error labels, starts the country lookup,
 * draws the radio buttons and, on iOS, moves the gender selector away and makes it transparent.
 * Register validates nick, email and password, remembers the nick and password, and submits them
 * with sex, location and system language. RegisterWithEmailMediator hands the result to
 * ProcessRegisterResult, which logs in on success.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class RegisterWithEmailView : EventView
	{
		public const string RESOURCES_NAME = "Login/Register Email Panel";

		public const string SELECTED_SPRITE = "radiobutton-checked";
		public const string DESELECTED_SPRITE = "radiobutton-unchecked";
		public const string MAN = "";
		public const string WOMAN = "";

		public UIInput			nickInput;
		public UIInput			emailInput;
		public UIInput			passwordInput;

		public UISprite			manRadioButton;
		public UISprite			womanRadioButton;

		public UILabel			errorNick;
		public UILabel			errorEmail;
		public UILabel			errorPassword;
		public UILabel			errorRegister;

		public UIWidget			selectGender;

		[Inject]
		public IRegister			register											{ get; set; }
		
		[Inject]
		public IGeoLocator			geoLocator											{ get; set; }
		
		[Inject]
		public IEmailValidator		emailValidator										{ get; set; }

		[Inject]
		public INickValidator		nickValidator										{ get; set; }
		
		[Inject]
		public IPasswordValidator	passwordValidator									{ get; set; }
		
		[Inject]
		public ILoaderPanelLauncher	loaderPanelLauncher									{ get; set; }
		
		[Inject]
		public IPanelLoader			panelLoader											{ get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher						{ get; set; }

		[Inject]
		public ISettingsManager		settingsManager										{ get; set; }

		[Inject]
		public IPlatformInfo		platformInfo										{ get; set; }

		[Inject]
		public ILogin				login												{ get; set; }

		/// <summary>
		/// Sex stays Man until a radio button is pressed; location keeps its default until
		/// onGeoLocation replaces it.
		/// </summary>
		private ISex sex                                                                = new Man();
		private ILocation location                                                      = new Location("GB");
		/// <summary>
		/// Assigned only after validation passes, so the login after success uses exactly what was
		/// submitted even if the fields change meanwhile.
		/// </summary>
		private string registeredName 													= string.Empty;
		private string registeredPassword 												= string.Empty;

		public void Init()
		{
			MyTimer.setTimeout(delegate() {

			}, 1500, false);

			MySprite.Deactivate(errorNick);
			MySprite.Deactivate(errorEmail);
			MySprite.Deactivate(errorPassword);
			MySprite.Deactivate(errorRegister);
			
			this.geoLocator.GetCountry(onGeoLocation);
			RenderRadioButtons();

			// With the selector hidden on iOS, registrations there send whatever sex is set, Man
			// by default.
			if(this.platformInfo.IsIos()) {
				MySprite.setY(this.selectGender, 5000, -1);
				this.selectGender.alpha = 0f;
			}
		}
		
		public void tabToPassword()
		{
			SelectInput(this.passwordInput);
		}
		
		public void tabToEmail()
		{
			SelectInput(this.emailInput);
		}
		
		public void onGeoLocation(ILocation location)
		{
			this.location = location;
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
		
		public void Register()
		{
			string nick = this.nickInput.value;
			string email = this.emailInput.value;
			string password = this.passwordInput.value;
			
			// Every validator runs and the general register error is cleared before any return, so
			// all bad fields light up together; an invalid email alone shows only errorEmail and
			// submits nothing.
			bool nickIsValid = this.nickValidator.IsValid(nick);
			bool emailIsValid = this.emailValidator.IsValid(email);
			bool passwordIsValid = this.passwordValidator.IsValid(new Password(password));
			
			MySprite.Deactivate(errorNick);
			MySprite.Deactivate(errorEmail);
			MySprite.Deactivate(errorPassword);
			MySprite.Deactivate(errorRegister);
			
			if(!nickIsValid) {
				MySprite.Activate(errorNick);
			}
			if(!emailIsValid) {
				MySprite.Activate(errorEmail);
			}
			if(!passwordIsValid) {
				MySprite.Activate(errorPassword);
			}
			
			if(!nickIsValid || !emailIsValid || !passwordIsValid) {
				return;
			}
			
			this.registeredName = nick;
			this.registeredPassword = password;

			this.register.Submit(nick, email, password, sex, location, settingsManager.GetSystemLanguage());
			this.loaderPanelLauncher.Show();
		}

		public void ProcessRegisterResult(RegisterResponse response)
		{
			this.loaderPanelLauncher.Hide();
			// On success Back is called twice before logging in with the stored nick and password,
			// and the loader is shown again to cover that login.
			if(!response.HasErrors()) {
				this.panelLoader.Back();
				this.panelLoader.Back();
				this.login.Submit(registeredName, registeredPassword);
				this.loaderPanelLauncher.Show();
			} else {
				MySprite.Activate(errorRegister);
			}
		}
		
		private void SelectInput(UIInput input)
		{
			UICamera.currentScheme = UICamera.ControlScheme.Controller;
			UICamera.hoveredObject = input.gameObject;
			input.isSelected = true;
		}
		
		/// <summary>
		/// Init calls this once so the default Man selection is drawn; if neither check is true
		/// both sprites keep their names.
		/// </summary>
		private void RenderRadioButtons()
		{
			if(sex.IsMan()) {
				manRadioButton.spriteName = SELECTED_SPRITE;
				womanRadioButton.spriteName = DESELECTED_SPRITE;
			}
			if(sex.IsWoman()) {
				manRadioButton.spriteName = DESELECTED_SPRITE;
				womanRadioButton.spriteName = SELECTED_SPRITE;
			}
		}
	}
}
