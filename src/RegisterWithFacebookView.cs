/*
 * Handles the nickname step of registering with Facebook. The caller supplies the Facebook details
 * through SetFacebookLoginInfo. Register validates the typed nick, submits it with those details
 * and shows a loader, and the mediator later calls ProcessRegisterResult or ProcessRegisterDenied.
 * A successful result logs in with the remembered nick and a password decoded from the response.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class RegisterWithFacebookView : EventView
	{
	
		public const string RESOURCES_NAME = "Login/Register Facebook Panel";

        public UIInput nickInput;	
		public UILabel errorNick;
		public UILabel errorRegister;
		
		private FacebookRegisterInfo facebookRegisterInfo;
		/// <summary>
		/// Nick from the last submitted registration; the login after a success uses it instead of
		/// the current input.
		/// </summary>
		private string registeredNick = string.Empty;

        [Inject]
        public IRegister register { get; set; }
        [Inject]
        public ILogin login { get; set; }
		[Inject]
		public INickValidator nickValidator { get; set;}
		[Inject]
        public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
        [Inject]
		public IPanelLoader panelLoader { get; set; }
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
        public IEncripter encripter { get; set; }

		public void Init()
		{
            MySprite.Deactivate(errorNick);
            MySprite.Deactivate(errorRegister);
            loaderPanelLauncher.Hide();
		}

        public void SetFacebookLoginInfo(FacebookRegisterInfo _facebookRegisterInfo)
        {
            facebookRegisterInfo = _facebookRegisterInfo;
        }

		/// <summary>
		/// Both error labels are cleared first so only the current outcome shows, and an invalid
		/// nick stops before anything is submitted. facebookRegisterInfo must already be set, or
		/// the assignment throws.
		/// </summary>
		public void Register()
		{
            string nick = nickInput.value;
            bool validNick = nickValidator.IsValid(nick);
            MySprite.Deactivate(errorNick);
            MySprite.Deactivate(errorRegister);

            if (!validNick)
            {
                MySprite.Activate(errorNick);
            }

            if (!validNick)
            {
                return;
            }

            facebookRegisterInfo.username = nick;
            register.SubmitFacebook(facebookRegisterInfo);
            loaderPanelLauncher.Show();

            registeredNick = nick;
		}

        public void ProcessRegisterResult(RegisterResponse _response)
        {
            if(_response.HasErrors())
            {
                ShowRegisterErrors(_response);
            }
            else
            {
                Login(_response);
            }
        }

        public void ProcessRegisterDenied()
        {
            loaderPanelLauncher.Hide();
            MySprite.Activate(errorNick);
        }

        /// <summary>
        /// The response's Data holds the password in encoded form; the login runs on a later tick
        /// while the loader stays visible.
        /// </summary>
        void Login(RegisterResponse _response)
        {
            string encriptedPassword = _response.Data;
            string password = encripter.Decode(encriptedPassword);
            loaderPanelLauncher.Show();
            MyTimer.Defer(new BasicDelegate(() => { login.Submit(registeredNick, password); }));
        }

        void ShowRegisterErrors(RegisterResponse _response)
        {
            loaderPanelLauncher.Hide();

            // Both checks run, so a response with both kinds of error shows both labels.
            if(_response.HasEmailOrUserError())
            {
                MySprite.Activate(errorNick);
            }
            if (_response.HasPlayerExistsError())
            {
                MySprite.Activate(errorRegister);
            }
        }

        /// <summary>
        /// Switches NGUI to controller input and marks the input as hovered and selected, which
        /// gives it keyboard focus.
        /// </summary>
        void SelectInput(UIInput input)
        {
            UICamera.currentScheme = UICamera.ControlScheme.Controller;
            UICamera.hoveredObject = input.gameObject;
            input.isSelected = true;
        }
		
	}
}
