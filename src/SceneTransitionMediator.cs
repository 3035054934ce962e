/*
 * Connects dispatcher events to the transition overlay view. On registration it initialises the
 * view and subscribes, and OnRemove drops the same handlers so a destroyed view receives no calls.
 * Besides the explicit animation events, PRE_EXIT_SCENE from SceneController also triggers the
 * close animation, so the overlay covers the screen before each scene load. Each handler returns
 * early when view is null.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SceneTransitionMediator : EventMediator
	{

		[Inject]
		public SceneTransitionView view { set; get; }

		public SceneTransitionMediator ()
		{
		}


		public override void OnRegister ()
		{
			view.Init ();
			dispatcher.AddListener (SceneTransitionEvent.OPEN_ANIMATION, Open);
			dispatcher.AddListener (SceneTransitionEvent.CLOSE_ANIMATION, Close);
			// CLOSE_POSITION is routed to Close, so it plays the close animation rather than
			// snapping through ClosePosition.
			dispatcher.AddListener (SceneTransitionEvent.CLOSE_POSITION, Close);
			dispatcher.AddListener (SceneTransitionEvent.SHOW_PROGRESS_BAR, ShowProgressBar);
			dispatcher.AddListener (SceneTransitionEvent.HIDE_PROGRESS_BAR, HideProgressBar);
			dispatcher.AddListener (SceneTransitionEvent.UPDATE_PROGRESS_BAR, UpdateProgressBar);
			dispatcher.AddListener ("PRE_EXIT_SCENE", Close);
		}

		public override void OnRemove ()
		{
			dispatcher.RemoveListener (SceneTransitionEvent.OPEN_ANIMATION, Open);
			dispatcher.RemoveListener (SceneTransitionEvent.CLOSE_ANIMATION, Close);
			dispatcher.RemoveListener (SceneTransitionEvent.CLOSE_POSITION, Close);
			dispatcher.RemoveListener (SceneTransitionEvent.SHOW_PROGRESS_BAR, ShowProgressBar);
			dispatcher.RemoveListener (SceneTransitionEvent.HIDE_PROGRESS_BAR, HideProgressBar);
			dispatcher.RemoveListener (SceneTransitionEvent.UPDATE_PROGRESS_BAR, this.UpdateProgressBar);
			dispatcher.RemoveListener ("PRE_EXIT_SCENE", Close);
		}


		private void Close (IEvent evt)
		{
			if (null == view) {
				return;
			}
				
			view.CloseAnimation ();
		}

		private void Open (IEvent evt)
		{
			if (null == view) {
				return;
			}
				
			view.OpenAnimation ();
		}

		private void ClosePosition (IEvent evt)
		{
			if (null == view) {
				return;
			}
			
			view.ClosePosition ();
		}

		private void ShowProgressBar (IEvent evt)
		{
			if (null == view) {
				return;
			}
			
			view.ShowProgressBar ();
		}

		private void HideProgressBar (IEvent evt)
		{
			if (null == view) {
				return;
			}
			
			view.HideProgressBar ();
		}

		private void UpdateProgressBar (IEvent evt)
		{
			if (null == view) {
				return;
			}
			
			// The payload must be a boxed float, as SceneTransitionService.UpdateProgressBar sends
			// it; any other type throws InvalidCastException here.
			float progress = (float)evt.data;
			view.UpdateProgressBar (progress);
		}
	}
}
