/*
 * Widget that shows how many matches are running. Init sets the label and starts a polling loop.
 * Each ActionTimer call requests the count, reschedules itself and lengthens the interval by one
 * second, up to a cap. OnOnlineCount renders each result and starts an alpha tween. ResetTimer
 * restarts the interval at 3 seconds, and OnDestroy cancels the pending timeout.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class CurrentMatchesWidgetView : View
	{
		public UILabel matchesNumber;
		public UILabel text;

		/// <summary>
		/// Polling delay in seconds, read by ActionTimer when it schedules the next call.
		/// </summary>
		private int timeToUpdate = 3; // segundos

		[Inject]
		public IMatchListProvider matchListProvider { get; set; }
		
		public CurrentMatchesWidgetView ()
		{}

		public void Init() {
			text.text = Trans.HomeButtons.CURRENT_MATCHES;
			ActionTimer ();
		}

		public void ResetTimer() {
			timeToUpdate = 3;
			ActionTimer ();
		}

		/// <summary>
		/// Handle of the pending timeout; it holds -1 until the first schedule.
		/// </summary>
		private int RequestCountRunningMatchesId = -1;
		private void ActionTimer() {
			matchListProvider.RequestCountRunningMatches(OnOnlineCount);

			// Clearing the old handle before rescheduling keeps a single pending timer, even when
			// ResetTimer calls ActionTimer while a timeout is still waiting.
			MyTimer.clearTimeout(RequestCountRunningMatchesId);
			RequestCountRunningMatchesId = MyTimer.setTimeout(ActionTimer, timeToUpdate * 1000);

			// Example: the delays run 3, 4, 5 seconds and so on, until they reach 1800 seconds (30
			// minutes) and stay there.
			timeToUpdate = Math.Min (timeToUpdate + 1, 30 * 60); // Para que no supere el máximo
		}

		private void OnOnlineCount(int count) {
			try
			{
				matchesNumber.text = MyUtils.NumberToPoints(count);

				RenderText(count);

                if (null != gameObject) {
                    TweenAlpha.Begin(gameObject, 0.5f, 1f, 0f);
                } else {
                    // If the game object is gone, the polling loop is stopped instead of
                    // animating.
                    MyTimer.clearTimeout(RequestCountRunningMatchesId);
                }
			}
			catch (Exception e)
			{}
		}

		protected override void OnDestroy() {
			MyTimer.clearTimeout(RequestCountRunningMatchesId);
			base.OnDestroy();
		}

		private void RenderText(int count) {
			// Only a count of exactly one uses the singular text; zero and larger counts use the
			// plural.
			if(count == 1) {
				text.text = Trans.HomeButtons.CURRENT_MATCH;
			} else {
				text.text = Trans.HomeButtons.CURRENT_MATCHES;
			}
		}
	}
}
