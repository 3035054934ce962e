/*
 * Hover handling for an invitable-friends button, active only where platformInfo reports web
 * outside the Facebook iframe. Hovering over calls EnableFacebookGetInvitableFriends. Hovering
 * out, or any hover while suppressed, calls DisableFacebookShare. DisableHover suppresses hover
 * for 2500 ms and calls the disable hook on the deferred callback.
 */
using System;
using strange.extensions.mediation.impl;
using CoreNS;
using System.Collections.Generic;
using uPromise;

namespace  CoreNS
{
	public class FacebookGetInvitableFriendsButtonView : View {		
		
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

		public void DisableFacebookShare(){
			try{
			
			}catch(Exception e){
				
			}
		}

		private void OnHover(bool isOver){
			Log.Trace("hover");
			// On other platforms it returns before isHoverEnable is read, so neither hook runs.
			if (!platformInfo.IsWebNotFacebookIframe()){ return; }
			
			if ( !isHoverEnable ){ 
				DisableFacebookShare();
				return;		
			}

			if (isOver){
				EnableFacebookGetInvitableFriends();				
			}else{
				DisableFacebookShare();							
			}
			
		}

		/// <summary>
		/// Each call restarts suppression with a new 2500 ms timer. An earlier timer can still set
		/// isHoverEnable back to true before the later one fires.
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
