/*
 * Drives the LoadingWidgetView from dispatcher events: show, hide, progress updates, and hide on
 * scene exit. After subscribing, it calls view.Init, which resets the bar to zero progress.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LoadingWidgetMediator : EventMediator
	{
		[Inject]
		public LoadingWidgetView view { get; set; }
		
		public override void OnRegister() {
			dispatcher.AddListener("SHOW_LOADING", Show);
			dispatcher.AddListener("HIDE_LOADING", Hide);
			dispatcher.AddListener("UPDATE_LOADING_PROGRESS", UpdateProgress);
			dispatcher.AddListener("PRE_EXIT_SCENE", Hide);
			view.Init();
		}
		
		public override void OnRemove() {
			dispatcher.RemoveListener("SHOW_LOADING", Show);
			dispatcher.RemoveListener("HIDE_LOADING", Hide);
		}
		
		void Show(IEvent evt) {
			if(null == view) {
				return;
			}
			
			view.Show();
		}
		
		void Hide(IEvent evt) {
			if(null == view) {
				return;
			}
			
			view.Hide();
		}
		
		void UpdateProgress(IEvent evt) {
			if(null == view) {
				return;
			}
			
			// The payload must be a boxed float; unboxing a boxed int or double throws.
			float progress = (float) evt.data;
			view.UpdateProgress(progress);
		}
	}
}
