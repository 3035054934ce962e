/*
 * Hover handling for a generic Facebook button, with no platform check. Hovering over calls
 * EnableLoginWithFacebook and hovering out calls DisableLoginWithFacebook. After DisableHover,
 * hover only disables, for 2500 ms.
 */
using System;
using strange.extensions.mediation.impl;
using CoreNS;

using Facebook.Unity;




namespace  CoreNS
{
	public class GenericFacebookButtonView : View {				
		
		public bool isHoverEnable = true;
		
		public void EnableLoginWithFacebook(){
			try{
		
			}catch(Exception e){
				
			}
		}

		public void DisableLoginWithFacebook(){
			try{
			
			}catch(Exception e){
				
			}
		}

		private void OnHover(bool isOver){
			if ( !isHoverEnable ){ 
				DisableLoginWithFacebook();
				return;		
			}

			if (isOver){
				EnableLoginWithFacebook();			
			}else{
				DisableLoginWithFacebook();			
						
			}
			
		}

		/// <summary>
		/// The deferred call disables the action on the frame after the click; the timer ends
		/// suppression after 2500 ms.
		/// </summary>
		public void DisableHover(){
			isHoverEnable = false;

			MyTimer.Defer(delegate {
				DisableLoginWithFacebook();
			});

			MyTimer.setTimeout(delegate {
				isHoverEnable = true;
			}, 2500, false);
		}
		
	}
}
