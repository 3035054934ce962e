/*
 * Hover handling for a get-invitable-friends button, active only where platformInfo reports web
 * outside the Facebook iframe. Hovering over calls EnableFacebookGetInvitableFriends. Hovering
 * out, or hovering while suppressed, calls DisableFacebookGetIntivaleFriends. DisableHover
 * suppresses hover for 2500 ms and also runs the disable hook on the deferred callback.
 */
using System;
using strange.extensions.mediation.impl;
using CoreNS;
using System.Collections.Generic;
using uPromise;

namespace  CoreNS
{
	public class FacebookNewGetInvitableFriendsButtonView : View {		
		
		private Promise<List<FacebookInvitableFriend>> friends;

		public FacebookInviteFriendsView facebookInviteFriendsView;
		public bool isHoverEnable = true;

		[Inject]
		public IPlatformInfo platformInfo{get;set;}
		[Inject]
		public WebFacebookGateaway fbGateaway { get; set; }
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get; set;}

		public void EnableFacebookGetInvitableFriends(){
			try{
		
			}catch(Exception e){
				
			}
		}

		public void DisableFacebookGetIntivaleFriends(){
			try{
			
			}catch(Exception e){
				
			}
		}

		private void OnHover(bool isOver){
			// The platform check comes first, so on other platforms neither hook is called.
			if (!platformInfo.IsWebNotFacebookIframe()){ return; }
			
			if ( !isHoverEnable ){ 
				DisableFacebookGetIntivaleFriends();
				return;		
			}

			if (isOver){
				EnableFacebookGetInvitableFriends();				
			}else{
				DisableFacebookGetIntivaleFriends();							
			}
			
		}

		/// <summary>
		/// Example: a mouse-down at t=0 makes every hover until 2.5 s take the disable path.
		/// </summary>
		public void DisableHover(){
			isHoverEnable = false;

			MyTimer.Defer(delegate {
				DisableFacebookGetIntivaleFriends();
			});

			MyTimer.setTimeout(delegate {
				isHoverEnable = true;
			}, 2500, false);
		}
		
	}
}
