/*
 * Reconnection panel that tells the user why the server connection dropped and offers reconnect,
 * logout and help actions. Init hides the panel, builds the localized help URL and, after a 1000
 * delay, calls DelayedShow, which uses the mediator's disconnection reason to decide when to show
 * the panel. Show and Hide move the grid on and off screen by its Y position, and RenderMessage
 * sets the texts and toggles buttons for each reason. OnPressReconnect hides the panel, rearms
 * DelayedShow and asks the mediator to reconnect.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl ;
using strange.extensions.injector.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ReconnectButtonView : View
	{
		private const float SHOW_POSITION = -227.4F;
		private const float LABEL_SHOW_POSITION = 145F; 
		private const float HIDE_POSITION = -500F;
        private string helpUrl = string.Empty;
		

        public UILabel connectionLostLabel;	
        public UILabel message;
		public GameObject logoutButton;	
		public LinkButtonView helpButton;	
		public UIGrid grid;	
		
        [Inject]
        public ISFSConfig sfsConfig { get; set; }
        
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        
        [Inject]
        public ISession session { get; set; }
        
        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; }
        
        [Inject]
        public IPlatformInfo platformInfo { get; set; }         
        
        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }  
        
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }
		
        [Inject]
        public ILanguageNormalizer languageNormalizer { get; set; } 
        
        [Inject]
        public ISettingsManager settingsManager { get; set; }		        
        
        public void Init() {
            message.text = string.Empty;
            Hide();
            generateHelpUrl();
			helpButton.SetOnMouseOver(EnableOpenLink);
			helpButton.SetOnMouseOut(DisableOpenLink);
			
			// Hides once more in a deferred callback and dispatches HIDE_BLUR_COLLIDER on the
			// context dispatcher.
			MyTimer.Defer(delegate {				
				Hide();
                contextDispatcher.Dispatch(CoreEvents.HIDE_BLUR_COLLIDER);
            });
			
			MyTimer.setTimeout(delegate{
				DelayedShow();
                RenderMessage();
			}, 1000, false);
            
        }
		
		/// <summary>
		/// Reason "game_error" schedules an automatic reconnect after 8000 and a show after 15000;
		/// "user_loging" shows the panel at once; any other or missing reason shows it after 5000.
		/// Because OnPressReconnect calls this method again, a reason that stays "game_error" keeps
		/// scheduling a reconnect every 8000.
		/// </summary>
		public void DelayedShow() {
			var hasDisconnectionReason = (null != sfsMediator.DisconnectionReason && null != sfsMediator.DisconnectionReason.Reason);
			var disconnectionReason = hasDisconnectionReason ? sfsMediator.DisconnectionReason.Reason : string.Empty;
			 
			if(hasDisconnectionReason && disconnectionReason.Equals("game_error")) {
				MyTimer.setTimeout(delegate{
					OnPressReconnect();
				}, 8000, false);
				MyTimer.setTimeout(delegate{
					Show();	
				}, 15000, false);
			} else if(hasDisconnectionReason && disconnectionReason.Equals("user_loging")) {
				Show();
			} else {
				MyTimer.setTimeout(delegate{
					Show();
				}, 5000, false);				
			}
		}

		public void Show() {
            sceneTransitionService.OpenAnimation();
            RenderMessage();	
			// The grid moves to SHOW_POSITION one deferral later and is repositioned one deferral
			// after that, so the layout is recomputed once the move has been applied.
			MyTimer.Defer(delegate{
				MySprite.setY(grid.gameObject, SHOW_POSITION, -1f);
				MyTimer.Defer(delegate{
					grid.Reposition();				
				});				
			});            
		}
		
		public void OnPressReconnect() {   
            sceneTransitionService.CloseAnimation();
			Hide();						
					 
			DelayedShow();	
			// Reconnect is deferred so the close animation and the hide are issued first.
			MyTimer.Defer(delegate{
				sfsMediator.Reconnect();                
			});				
		}	
		
		public void Logout() {
			session.Logout();			
		}
		
		public void GoToHelpUrl() {       
			// Opens the help URL only on mobile platforms; elsewhere the call does nothing.
			if(platformInfo.IsMobile())
			{
				Application.OpenURL(helpUrl);
			}				
		}
        
		public void EnableOpenLink() {
            try{
			}catch{}
		}
		
		public void DisableOpenLink() {
            try{
			}catch{}
		}		
        
        /// <summary>
        /// Starts from a default state on each call: empty message, with the connection label and
        /// help button active. When a reason is present, the logout button is hidden unless the
        /// reason is "user_loging", which also hides help. Only the reasons matched below set a
        /// message.
        /// </summary>
        private void RenderMessage() {
            message.text = string.Empty;

			MySprite.Activate(connectionLostLabel.gameObject);
			MySprite.Activate(helpButton);

            if(null == sfsMediator.DisconnectionReason) {
                return;
            }
			
            MySprite.Deactivate(logoutButton);
			
			// Each literal is compared against Reason, so a reason object whose Reason is null
			// matches no case.
			if("game_error".Equals(sfsMediator.DisconnectionReason.Reason)) {
				message.text = Trans.Reconnection.disconnexion_error_game;
			}
			
			if("user_loging".Equals(sfsMediator.DisconnectionReason.Reason)) {
                message.text = Trans.Reconnection.logged_in_other_device;
				MySprite.Activate(logoutButton);
				MySprite.Deactivate(helpButton);               
			}     
			
			if("application_on_background_timeout".Equals(sfsMediator.DisconnectionReason.Reason)) {
				MySprite.Deactivate(connectionLostLabel.gameObject);
                if (platformInfo.IsMobile())
                {
                    message.text = Trans.Reconnection.application_on_background_on_mobile;
                }
                else
                {
                    message.text = Trans.Reconnection.application_on_background_on_Webgl;
                }
                
			}  
			
			if("connection_fail".Equals(sfsMediator.DisconnectionReason.Reason)) {		
                connectionLostLabel.text  = Trans.Reconnection.CONNECTION_FAIL;	
                message.text = Trans.Reconnection.CONNECTION_FAIL;
				MySprite.Activate(helpButton);
			}  
			
			MyTimer.Defer(delegate{
	            grid.Reposition();                
            });                       
        }
		
        /// <summary>
        /// Uses the session's language when settings exist and the system language otherwise.
        /// English adds no path segment, so locale "fr" gives the assets URL plus
        /// "/fr/faq#error_connection", while "en" gives the URL plus "/faq#error_connection".
        /// </summary>
        private void generateHelpUrl() {
			string locale = string.Empty;
			if(session.Settings == null) {
				locale = languageNormalizer.TranslateToLocale(settingsManager.GetSystemLanguage());
			} else {
				locale = languageNormalizer.TranslateToLocale(session.Settings.Language);
			}
			
			var localeParam = string.Empty;
			if(locale == "en") {
				localeParam = string.Empty;
			} else {
				localeParam = "/" + locale;
			}
			
			helpUrl = sfsConfig.AssetsBundleUrl()+localeParam+"/faq#error_connection";
        }    
		
		private void Hide() {
			MySprite.setY(grid, 4772.6F, -1f);			
		}        
	}
}
