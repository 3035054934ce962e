/*
 * Applies and removes a BlurOptimized image effect on each UICamera that carries one, and shows or
 * hides the blur collider alongside. On iOS the effect switches at once; elsewhere a coroutine
 * changes blurSize by one step per pass and starts itself again until it reaches its target.
 * SetBlurCollider must run, through BlurColliderView.Init, before BlurOn or BlurOff, because both
 * dereference the stored collider. The callback is invoked separately for each blurred camera, so
 * two such cameras mean two calls.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using CoreNS;
using System.Collections.Generic;

namespace CoreNS
{
	public class BlurManagerView : strange.extensions.mediation.impl.View
	{
		private BlurColliderView blurCollider;


		public BlurManagerView ()
		{
		}


		[Inject]
		public IPlatformInfo platformInfo {
			get;
			set;
		}


		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher {get;set;}

		public void BlurOn (VoidCallback callback)
		{


			UICamera[] cameras = (UICamera[])FindObjectsOfType (typeof(UICamera));


			foreach (UICamera camera in cameras) {
				if (camera.gameObject.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized> () != null) {
					if (platformInfo.IsIos ()) {
						BlurOnCameraNoTwwen (camera, callback);
					} else {
						BlurOnCameraWithTween (camera, callback);
					}
				}
			}
			blurCollider.Show ();
		
		}

		public void BlurOff (VoidCallback callback = null)
		{
			
			
			blurCollider.Hide();
			
			
			UICamera[] cameras = (UICamera[])FindObjectsOfType(typeof(UICamera));
			
			
			foreach(UICamera camera in cameras) 
			{  
				if(camera.gameObject.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>() != null)
				{
					if (platformInfo.IsIos ()) {
						BlurOffCameraNoTween(camera, callback);
					} else {
						BlurOffCameraWithTween(camera, callback);
					}
				}
			}

			MyTimer.Defer (
				delegate() {
					blurCollider.Hide();
				} );

		}

		
		/// <summary>
		/// Called from BlurColliderView.Init; until then blurCollider is null.
		/// </summary>
		public void SetBlurCollider (BlurColliderView _blurCollider)
		{
			blurCollider = _blurCollider;
		}

		private void BlurOnCameraNoTwwen (UICamera camera, VoidCallback callback)
		{
			BlurOptimized blurOptimized = camera.GetComponent<BlurOptimized> ();
			
			if (blurOptimized == null)
				return;
			
			// Settings are written only when the effect is off, so an already blurred camera keeps
			// its current values.
			if (!blurOptimized.enabled) {
				blurOptimized.enabled = true;
				blurOptimized.downsample = 1;
				blurOptimized.blurSize = 2.99f;
				blurOptimized.blurIterations = 2;
			}

			if (callback != null) {
				callback ();
			}
		}

		private void BlurOffCameraNoTween (UICamera camera, VoidCallback callback)
		{
			BlurOptimized blurOptimized = camera.GetComponent<BlurOptimized> ();
			if (blurOptimized == null)
				return;

			
			blurOptimized.blurSize = 0f;
			blurOptimized.enabled = false;
			
			if (callback != null) {
				callback ();
			}
		}
		
		private void BlurOnCameraWithTween(UICamera camera, VoidCallback callback)
		{
			StartCoroutine(TweenBlurOn(camera, callback));
		}
		
		private void BlurOffCameraWithTween(UICamera camera, VoidCallback callback)
		{
			StartCoroutine(TweenBlurOff(camera, callback));
		}
		
		/// <summary>
		/// Each pass waits 0.01 s, adds 0.3 to blurSize and starts a fresh coroutine until the size
		/// reaches 2.99: from 0 that takes ten increments, ending near 3.0, and the next pass runs
		/// the callback.
		/// </summary>
		private IEnumerator TweenBlurOn (UICamera camera, VoidCallback callback)
		{
			yield return new WaitForSeconds (0.01f);
			
			if (camera != null) {
				BlurOptimized blurOptimized = camera.GetComponent<BlurOptimized> ();
				
				if (blurOptimized != null) {
					// A disabled effect restarts from blurSize 0, so the ramp begins unblurred.
					if (!blurOptimized.enabled) {
						blurOptimized.downsample = 1;
						blurOptimized.blurSize = 0f;
						blurOptimized.blurIterations = 2;
					}
					blurOptimized.enabled = true;
					
					if (blurOptimized.blurSize < 2.99f) {
						blurOptimized.blurSize = blurOptimized.blurSize + 0.3f;
						StartCoroutine (TweenBlurOn (camera, callback));
					} else {
						if (callback != null) {
							callback ();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Each pass subtracts 0.5; from about 3.0 the size reaches roughly 0 after six passes, and
		/// the effect is then disabled. BLUR_OFF_FINISHED is dispatched once per camera.
		/// </summary>
		private IEnumerator TweenBlurOff (UICamera camera, VoidCallback callback)
		{
			yield return new WaitForSeconds (0.01f);
			
			if (camera != null) {
				BlurOptimized blurOptimized = camera.GetComponent<BlurOptimized> ();
				
				if (blurOptimized != null) {
					
					if (blurOptimized.enabled && blurOptimized.blurSize > 0.01f) {
						blurOptimized.blurSize = blurOptimized.blurSize - 0.5f;
						
						if (blurOptimized.blurSize > 0.01f) {
							StartCoroutine (TweenBlurOff (camera, callback));
						} else {
							blurOptimized.enabled = false;
							if (callback != null) {
								callback ();
							}
							dispatcher.Dispatch ("BLUR_OFF_FINISHED");
						}
					} else {
						if (callback != null) {
							callback ();
						}
						dispatcher.Dispatch ("BLUR_OFF_FINISHED");
					}
				}
			}
		}
	}
}
