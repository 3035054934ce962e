/*
 * Toggles Facebook login on a LoginView from hover. After DisableHover, login is disabled on the
 * deferred callback and stays disabled on every hover for 2500 ms.
 */
using strange.extensions.mediation.impl;
using CoreNS;

namespace  CoreNS
{
	public class FacebookButtonView : View {		
		
		public LoginView loginView;
		public bool isHoverEnable = true;

		public void Init(){

		}

		private void OnHover(bool isOver){
			if ( !isHoverEnable ){ 
				loginView.DisableLoginWithFacebook();
				return;		
			}

			if (isOver){
				loginView.EnableLoginWithFacebook();			
			}else{
				loginView.DisableLoginWithFacebook();			
						
			}
			
		}

		/// <summary>
		/// Clearing isHoverEnable first makes hovers in this window take the disable path in
		/// OnHover.
		/// </summary>
		public void DisableHover(){
			isHoverEnable = false;

			MyTimer.Defer(delegate {
				loginView.DisableLoginWithFacebook();
			});

			MyTimer.setTimeout(delegate {
				isHoverEnable = true;
			}, 2500, false);
		}
		
	}
}
