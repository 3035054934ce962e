/*
 * Shows a lag warning panel once network lag has stayed high for long enough. Init hides the panel
 * at once and defers the tween setup and flag reads; FixedUpdate does nothing until that deferred
 * block sets isInitialized. Each fixed step moves a counter up or down by the lag reading, clamps
 * it, and shows or hides the container through one shared position tween, with forceShow able to
 * pin the state. Show and Hide check isActive, so each acts only on a real change.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using CoreNS;

namespace CoreNS
{
	public class BadSignalView : View
	{
		/// <summary>
		/// Cap on the counter: from 300 it takes 180 good steps to fall back to 120 and hide again.
		/// </summary>
		private const int MAX_FRAMES_IN_BAD_SIGNAL = 300;
		private const int FRAMES_TO_SHOW = 120;

		private UIPanel selfPanel;

		private int framesWithBadSignal;

		private bool isMobile;

		/// <summary>
		/// Starts true so the first Hide in Init gets past its guard and runs the hide tween.
		/// </summary>
		private bool isActive = true;

		private bool isInitialized;
		private bool isDev;
		private Vector3 hidePosition;
		private TweenPosition tweenPos;

		private string forceShow = string.Empty;

		//Widget references
		public UILabel lag;
		public UIWidget container;


		[Inject]
		public ISystemStatus systemStatus {
			set;
			get;
		}

		[Inject]
		public IPlatformInfo platformInfo {
			set;
			get;
		}

		[Inject]
		public ISFSConfig sfsConfig {
			set;
			get;
		}

		public BadSignalView ()
		{
		}

		public void Init ()
		{
			selfPanel = GetComponent<UIPanel> ();
			selfPanel.alpha = 0;

			MyTimer.Defer ( 
				delegate() {
					hidePosition = container.gameObject.transform.localPosition;
					// The hide target sits 100 units below the start position; Show plays the
					// tween in reverse to return.
					hidePosition.y -= 100;
					tweenPos = TweenPosition.Begin (container.gameObject, 0.5f, hidePosition);
					tweenPos.method = UITweener.Method.EaseInOut;
					tweenPos.AddOnFinished (
					delegate() {
						if (!isActive) {			
							selfPanel.alpha = 0f;          
							MySprite.Deactivate (container);     	
						}
					}
					);
					Hide ();
					isMobile = platformInfo.IsMobile ();
					isInitialized = true;
					isDev = sfsConfig.ServerName().Contains(".net");

					lag.text = string.Empty;
				} );
		}


		private void FixedUpdate ()
		{
			if (!isInitialized) {
				return;
			}


			int missingMessage = systemStatus.NetworkLagMillis ();
			// Example: a 300 ms reading adds one per step, while 250 ms or less subtracts one.
			if (missingMessage > 250) {
				framesWithBadSignal++;
			} else {
				framesWithBadSignal--;
			}

			framesWithBadSignal = Mathf.Min (framesWithBadSignal, MAX_FRAMES_IN_BAD_SIGNAL);
			framesWithBadSignal = Mathf.Max (framesWithBadSignal, 0);

			if (isDev) {
				lag.text = systemStatus.NetworkLagMillis ().ToString ();
			}

			if (forceShow == string.Empty) {
				if (framesWithBadSignal > FRAMES_TO_SHOW) {
					Show ();
				} else {
					Hide ();
				}
			} else {
				if (forceShow == "show") {
					Show ();
				}
				if (forceShow == "hide") {
					Hide ();
				}
			}
		}


		public void Show ()
		{
			if (isActive) {
				return;
			}

			MySprite.Activate (this.container);    

			TweenAlpha.Begin (this.gameObject, 0.5f, 0.5f, 0f);
			tweenPos.PlayReverse ();
			tweenPos.ResetToBeginning ();
			isActive = true;
		}

		public void Hide ()
		{		
			if (!isActive) {
				return;
			}

			tweenPos.PlayForward ();
			tweenPos.ResetToBeginning ();

			isActive = false;
		}
	}
}
