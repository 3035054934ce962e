/*
 * Full-screen overlay that covers the old scene and reveals the new one, plus a progress widget.
 * Awake starts it transparent and puts its parent and all of the parent's descendants on layer 20;
 * after each level load it decides from the loaded scene name whether to fade out, stay covering
 * or leave it alone. Fades use NGUI's TweenAlpha on this object, and StopTween disables any
 * running one before a new fade or snap so the two do not fight over alpha.
 */
using System;
using UnityEngine;
using CoreNS;
namespace CoreNS
{
	public class SceneTransitionView : strange.extensions.mediation.impl.View
	{
		private const float ANIMATION_OPEN_TIME = 0.50f;
		private const float ANIMATION_CLOSE_TIME = 0.19f;
		private const int SCENE_TRANSITION_PANEL_LAYER = 20;

		public LoaderWidgetView loaderWidget;
		public LoadingWidgetView loadingWidget;

		[Inject]
		public ISceneController sceneController {
			set;
			get;
		}

		[Inject]
		public ApplicationConfiguration appConfiguration {
			set;
			get;
		}

		[Inject]
		public ISmartfoxServerMediator sfsMediator {
			set;
			get;
		}

		[Inject]
		public ISystemStatus systemStatus {
			set;
			get;
		}

		public SceneTransitionView ()
		{
		}

		void Awake ()
		{
			OpenPosition ();

			// Set the layer of all children.
			Transform[] trans = gameObject.transform.parent.GetComponentsInChildren<Transform> ();
			foreach (Transform t in trans) {
				t.gameObject.layer = SCENE_TRANSITION_PANEL_LAYER;
			}

			loaderWidget.gameObject.GetComponent<UIWidget> ().alpha = 0f;
		}

		public void Init ()
		{
			loadingWidget.Hide ();
		}

		public void ShowProgressBar ()
		{
			loadingWidget.Show ();
		}

		public void HideProgressBar ()
		{
			loadingWidget.Hide ();
		}

		public void UpdateProgressBar (float progress)
		{
			loadingWidget.UpdateProgress (progress);
		}

		void OnLevelWasLoaded (int level)
		{
			// Without an injected controller no transition decision is made.
			if (sceneController == null)
				return;

			OnStartSceneAction (sceneController.SceneChangeInfo, level);
		}

		void OnStartSceneAction (ISceneChangeInfo sceneInfo, int level)
		{
			string sceneName = Application.loadedLevelName;
			if (sceneName == null) {
				OpenAnimation ();
				return;
			}

			// OpenAnimation fades alpha to 0 and reveals the scene; ClosePosition keeps it fully
			// covered; Match leaves the overlay as it is. Example: entering CustomMatch with no
			// match settings stays covered.
			switch (sceneName) {
			case SceneController.TRANSITION_SCENE_NAME:
			case SceneController.SETATLAS_SCENE_NAME:
				ClosePosition ();
				break;
			case SceneController.LOGIN_SCENE_NAME:
			case SceneController.HOME_SCENE_NAME:
			case SceneController.CUSTOM_VENUE_SCENE_NAME:
				OpenAnimation ();
				break;
			case SceneController.CUSTOM_MATCH_SCENE_NAME:
				if (appConfiguration.HasMatchSettingsToConfig ()) {
					OpenAnimation ();
				} else {
					ClosePosition ();
				}
				break;
			case SceneController.CUSTOM_PLAYERS_SCENE_NAME:
				if (appConfiguration.IsEnabledCustomPlayers ()) {
					OpenAnimation ();
				} else {
					ClosePosition ();
				}
				break;
			case SceneController.LIMBO_SCENE_NAME:
				OpenAnimation ();
				break;
			case SceneController.RESCONNECTION_SCENE_NAME:
				// hasReconnectReason is true when no reason is stored, or when the reason is
				// neither game_error nor user_loging and the app is in the foreground; in that
				// case the overlay stays covered.
				if (hasReconnectReason ()) {
					ClosePosition ();
				} else {
					OpenAnimation ();
				}
				break;
			case SceneController.MATCH_SCENE_NAME:
				break;
			case SceneController.MATCH_CHANGE_ROUND_SCENE_NAME:
				ClosePosition ();
				break;
			default:
				OpenAnimation ();
				break;
			} 
		}

		public void OpenAnimation ()
		{
			MyTimer.Defer ( 
				delegate() {
					StopTween ();
					TweenAlpha.Begin (this.gameObject, ANIMATION_OPEN_TIME, 0f);	
				} );
		}

		public void CloseAnimation ()
		{
			try {
				if (null == gameObject) {
					return;
				}
				MyTimer.Defer ( 
					delegate() {
						StopTween ();
						TweenAlpha.Begin (this.gameObject, ANIMATION_CLOSE_TIME, 1f, 0f);
						MyTimer.setTimeout (OnCloseComplete, 188, false);
					} );
			} catch {
			}
		}

		public void ClosePosition ()
		{
			StopTween ();
			// Snaps to fully opaque at once, with no tween, after stopping any fade that would
			// overwrite alpha.
			GetComponent<UIWidget> ().alpha = 1f;
		}

		private void OpenPosition ()
		{
			StopTween ();
			GetComponent<UIWidget> ().alpha = 0f;
		}


		public void CloseOnExitAnimation ()
		{
			CloseAnimation ();
		}
		
		void OnCloseComplete ()
		{
		}

		void StopTween ()
		{
			TweenAlpha tween = GetComponent<TweenAlpha> ();
			
			if (null == tween) {
				return; 
			}
			
			tween.enabled = false;
		}

		bool hasReconnectReason ()
		{
			// A missing reason counts as a reconnect, so the overlay stays covered.
			if (DisconnectionReason () == null)
				return true;

			if ("game_error".Equals (DisconnectionReason ().Reason))
				return false;
			if ("user_loging".Equals (DisconnectionReason ().Reason))
				return false;
			if (systemStatus.IsOnBackground ())
				return false;
			return true;
		}

		IDisconnectionReason DisconnectionReason ()
		{
			return sfsMediator.DisconnectionReason;
		}
	}

}
