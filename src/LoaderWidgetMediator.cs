/*
 * Shows or hides the LoaderWidgetView on SHOW_LOADER and HIDE_LOADER, and hides it on
 * PRE_EXIT_SCENE. Both handlers ignore the event data and do nothing when no view is injected.
 */
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class LoaderWidgetMediator : EventMediator
	{
		[Inject]
		public LoaderWidgetView view { get; set; }
		
		public override void OnRegister() {
			dispatcher.AddListener("SHOW_LOADER", Show);
			dispatcher.AddListener("HIDE_LOADER", Hide);
			dispatcher.AddListener("PRE_EXIT_SCENE", Hide);
		}
		
		public override void OnRemove() {
			dispatcher.RemoveListener("SHOW_LOADER", Show);
			dispatcher.RemoveListener("HIDE_LOADER", Hide);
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
	}
}
