/*
 * Drives a FacebookActionView from hover: pointing at the button enables the action and leaving
 * disables it. After a browser mouse-down, DisableHover blocks re-enabling for a while.
 */
using strange.extensions.mediation.impl;
using CoreNS;

namespace  CoreNS
{
	public class FacebookActionButtonView : View {		
		
		public FacebookActionView actionView;
		public bool isHoverEnable = true;

		public void Init(){
		}

		/// <summary>
		/// While hover is suppressed, every hover event disables the action regardless of isOver.
		/// </summary>
		private void OnHover(bool isOver){
			if ( !isHoverEnable ){ 
				actionView.DisableFacebookAction();
				return;		
			}

			if (isOver){
				actionView.EnableFacebookAction();			
			}else{
				actionView.DisableFacebookAction();			
						
			}			
		}

		/// <summary>
		/// Example: a click at t=0 suppresses hover, so a hover at 1 s only disables the action;
		/// from 2.5 s hover enables it again.
		/// </summary>
		public void DisableHover(){
			isHoverEnable = false;

			// This disables the action on the next frame after a click.
			MyTimer.Defer(delegate {
				actionView.DisableFacebookAction();
			});

			MyTimer.setTimeout(delegate {
				isHoverEnable = true;
			}, 2500, false);
		}
		
	}
}
