/*
 * Hover handling for an invite-friends button, used only where platformInfo reports web outside
 * the Facebook iframe. Hovering over calls EnableFacebookInviteFriends. Hovering out, or hovering
 * while suppressed, calls DisableFacebookShare. DisableHover suppresses hover for 2500 ms after a
 * browser mouse-down.
 */
using System;
using strange.extensions.mediation.impl;
using CoreNS;
using uPromise;

namespace  CoreNS
{
	public class FacebookInviteFriendsButtonView : View {		
		
		private Promise<FacebookInviteRequest> friends;

		public FacebookInviteFriendsView facebookInviteFriendsView;
		public bool isHoverEnable = true;

		[Inject]
		public IPlatformInfo platformInfo{get;set;}
		[Inject]
		public WebFacebookGateaway fbGateaway { get; set; }
		[Inject]
		public ISerializer serializer {get; set;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get; set;}
		[Inject]
		public ISmartfoxServerMediator sfsMediator {get; set;}

		public void EnableFacebookInviteFriends(){
			try{
		
			}catch(Exception e){
				
			}
		}

		public void DisableFacebookShare(){
			try{
			
			}catch(Exception e){
				
			}
		}

		private void OnHover(bool isOver){
			// Returning here means other platforms skip both hooks, even while hover is
			// suppressed.
			if (!platformInfo.IsWebNotFacebookIframe()){ return; }
			
			if ( !isHoverEnable ){ 
				DisableFacebookShare();
				return;		
			}

			if (isOver){
				EnableFacebookInviteFriends();				
			}else{
				DisableFacebookShare();							
			}
			
		}

		/// <summary>
		/// Example: a mouse-down at t=0 makes any hover up to 2.5 s call DisableFacebookShare;
		/// later hovers follow isOver again.
		/// </summary>
		public void DisableHover(){
			isHoverEnable = false;

			MyTimer.Defer(delegate {
				DisableFacebookShare();
			});

			MyTimer.setTimeout(delegate {
				isHoverEnable = true;
			}, 2500, false);
		}
		
	}
}
