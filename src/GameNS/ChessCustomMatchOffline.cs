/*
 * View for the custom-match options. In offline matches, Init fills the AI difficulty labels with
 * translated text. On mobile platforms it also polls the very-hard radio icon every 500 ms and
 * shows a toast once when that icon becomes checked.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using CoreNS;
using L = CoreNS.Trans;

namespace GameNS
{
	public class ChessCustomMatchOffline : View {
		//vistas de la interfaz
		public FormSubmitView submitButton;
		public GameObject uiRoot;
		public GameObject sceneTransitionPanel;
		public UILabel text1;
		public UILabel text2;
		public UILabel text3;
		public UILabel textTitle;
		public UISprite iconVeryHard;
		/// <summary>
		/// Interval handle, set only when mobile polling starts; it is public so
		/// ChessCustomMatchOfflineMediator can clear it on removal.
		/// </summary>
		public int veryHardId;
		
		//inyecciones
		[Inject]
		public IMatchManager matchManager {get; set;}
		
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher {get; set;}
		
		[Inject]	
		public IPlatformInfo platform {get;set;}
		
		public void Init(){
			if(matchManager.Match.IsOffline()){
				text1.text = L.Custom.Easy;
				text2.text = L.Custom.Medium;
				text3.text = L.Custom.Hard;
				textTitle.text = L.Custom.AILevel;
				
				if(platform.IsMobile())
					veryHardId = MyTimer.setInterval(delegate{
						// Detects the selection by the sprite name the radio icon switches to,
						// then stops polling, so the toast appears at most once per Init.
						if(iconVeryHard.spriteName == "radiobutton-checked"){
							notificationPanelLauncher.Toast(L.Custom.AlertMobile);
							MyTimer.clearInterval(veryHardId);
						}
					},500); 
			}
		}
	}
}
