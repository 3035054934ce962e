/*
 * Panel where a guest confirms an account by email and password or by binding Facebook. Init hides
 * all error labels, sets the panel transparent and fades it in on a deferred callback.
 * ConfirmEmail validates both fields and submits only when both pass. The mediator then calls Hide
 * on success or RenderErrors on failure, and both paths hide the loader.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using CoreNS;
using uPromise;


namespace  CoreNS
{
	public class GuestLiveConfirmAccountView : FacebookActionView {

		public const string RESOURCES_NAME = "Login/Complete Guest Register Panel";
		
		public UIInput emailInput;
		public UIInput passwordInput;
		public UILabel errorEmail;
		public UILabel errorPassword;
		public UILabel errorRegister;

		[Inject]
		public IPlatformInfo platformInfo {get; set;}
		[Inject]
		public IFacebookGateaway fbGateaway {get;set;}
		[Inject]
		public IEmailValidator emailValidator {get; set;}
		[Inject]
		public IPasswordValidator passwordValidator {get; set;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get; set;}
		[Inject]
		public IRegister register {get; set;}
		[Inject]
		public IPanelLoader panelLoader {get; set;}
		[Inject]
		public ISession session {get; set;}


		public void Init(){			
			
			MySprite.Deactivate(errorEmail);			
			MySprite.Deactivate(errorPassword);
			MySprite.Deactivate(errorRegister);	
			
			// Set to 0 with a zero duration so the deferred 0.35f tween always starts from fully
			// transparent.
			MySprite.TweenAlphaAni(gameObject, 0, 0);	
			
			MyTimer.Defer(delegate {
				MySprite.TweenAlphaAni(gameObject, 1, 0.35f);				
			});
			
		}

		public void ConfirmEmail(){
			
			string email = emailInput.value;
			string password = passwordInput.value;	
			
			bool isValidEmail = emailValidator.IsValid(email);
			bool isValidPassword = passwordValidator.IsValid(new Password(password));
			
			// All labels are cleared first so errors from an earlier attempt don't remain next to
			// corrected fields.
			MySprite.Deactivate(errorEmail);
			MySprite.Deactivate(errorPassword);		
			MySprite.Deactivate(errorRegister);					
			
			if ( !isValidEmail ) {
				MySprite.Activate(errorEmail);
			}
			
			if ( !isValidPassword ) {
				MySprite.Activate(errorPassword);
			}
			
			// Both checks run before this return, so an invalid email and an invalid password show
			// their labels together.
			if ( !isValidEmail || !isValidPassword ) { return; }			
			
			// The loader shown here is hidden by Hide or RenderErrors when the result event
			// arrives.
			register.SubmitConfirmAccountByEmail(email, password);			
			loaderPanelLauncher.Show();			
		}

		public void ConfirmFacebook() {			
			fbGateaway.BindFacebookAccount(session.Player);						
		}
		public override void EnableFacebookAction(){
		}

		public override void DisableFacebookAction(){
		}
		
		public void Hide(){
			MyTimer.Defer(delegate {				
				// Navigation happens only when panelLoader's buffer is not empty; otherwise
				// nothing changes, and the loader is not hidden either.
				if (!panelLoader.IsBufferEmpty()){
					loaderPanelLauncher.Hide();	
					panelLoader.EnableBackButton();			
					panelLoader.Back();					
				}				

			});
		}
		
		/// <summary>
		/// The loader is hidden on every error, but errorRegister appears only for an email/user or
		/// player-exists error. Any other error shows no label.
		/// </summary>
		public void RenderErrors(BindEmailAndPasswordResponse response){
			
			MySprite.Deactivate(errorEmail);
			MySprite.Deactivate(errorPassword);		
			MySprite.Deactivate(errorRegister);
			
			loaderPanelLauncher.Hide();
			
			if ( response.HasEmailOrUserError() || response.HasPlayerExistsError() ) {
				MySprite.Activate(errorRegister);
			}
			
		}
		
	}
}
