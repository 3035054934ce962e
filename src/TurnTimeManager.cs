/*
 * Runs a turn countdown measured with the wall clock between calls. StartTurn arms it, and each
 * TimeStepMillis adds the real time since the last step, capped at the turn length, then
 * dispatches a step event. Reaching the length dispatches a timeout and stops the timer. A
 * separate count of consecutive timeouts changes only through its increase and reset methods.
 */
using System;
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class TurnTimeManager : ITurnTimeManager
	{

		private int turnTime = -1;
		private int countConsecutiveTimeout;

		private int elapsedMillis;
		private bool enableTimer;

		private DateTime lastStepDateTime;

		public TurnTimeManager ()
		{
		}
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}

		public void StartTurn (int timeInMillis)
		{
			// A zero or negative time leaves the timer in whatever state it was in before.
			if (timeInMillis <= 0) {
				return;
			}

			enableTimer = true;
			turnTime = timeInMillis;
			elapsedMillis = 0;
			lastStepDateTime = DateTime.Now;
		}

		public void TimeStepMillis()
		{
			if(!enableTimer)
			{
				return;
			}
			
			TimeSpan diff = DateTime.Now.Subtract(lastStepDateTime);
			int millis = (int)diff.TotalMilliseconds;

			lastStepDateTime = DateTime.Now;
			// The cap makes the equality check below match exactly. With a 10000 ms turn, 9800
			// elapsed and a 500 ms step, elapsed becomes 10000 and the timeout fires.
			elapsedMillis = Mathf.Min(turnTime,elapsedMillis+millis);

			dispatcher.Dispatch("GAME_TURN_TIME_STEP");

			if(elapsedMillis == turnTime)
			{
				dispatcher.Dispatch("GAME_TURN_TIME_OUT");
				StopTurn();
			}
		}

		public float ElapsedRatio ()
		{
			return Mathf.Min(1f, (float)elapsedMillis/turnTime);
		}

		public void StopTurn()
		{
			enableTimer = false;
		}

		public int CountConsecutiveTimeout()
		{
			return countConsecutiveTimeout;
		}

		public void IncreaseConsecutiveTimeout()
		{
			countConsecutiveTimeout++;
		}

		public void ResetConsecutiveTimeout()
		{
			countConsecutiveTimeout = 0;
		}
	}
}
