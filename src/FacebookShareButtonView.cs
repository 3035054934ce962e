/*
 * Hover handling for a share button that works on every platform except mobile and the Facebook
 * iframe. Hovering over calls EnableFacebookShare and hovering out calls DisableFacebookShare.
 * DisableHover suppresses hover for 2500 ms.
 */
using System;
using strange.extensions.mediation.impl;
using CoreNS;

namespace  CoreNS
{
	public class FacebookShareButtonView : View {		
		
		public bool isHoverEnable = true;

		[Inject]
		public IPlatformInfo platformInfo{get;set;}
		[Inject]
		public ISFSConfig sfsConfig{get;set;}
		[Inject]
		public ISession session {get;set;}

		public void EnableFacebookShare(){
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
			// Logs the suppression flag on every hover, including on platforms that return on the
			// next line.
			UnityEngine.Debug.Log("OnHover: " + isHoverEnable);
			// The platform test is inverted relative to the invite buttons, which run only on web
			// outside the iframe.
			if (platformInfo.IsMobile() || platformInfo.IsFacebookIframe()){ return; }
			
			if ( !isHoverEnable ){ 
				DisableFacebookShare();
				return;		
			}

			if (isOver){
				EnableFacebookShare();
			}else{
				DisableFacebookShare();
			}
			
		}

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
