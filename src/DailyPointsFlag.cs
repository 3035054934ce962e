/*
 * Holds at most one pending MaxDailyPointsReachedResponse. Push overwrites any earlier one, Pull
 * returns it and clears it so it is consumed once, and HasDailyPointsReached tells whether one is
 * waiting.
 */
using System;

namespace CoreNS
{
	public class DailyPointsFlag
	{
		private MaxDailyPointsReachedResponse maxDailyPoints = null;

		public DailyPointsFlag ()
		{}

		public void PushMaxPointsReached(MaxDailyPointsReachedResponse maxDailyPoints) {
			this.maxDailyPoints = maxDailyPoints;
		}

		public MaxDailyPointsReachedResponse PullMaxPointsReached() {
			MaxDailyPointsReachedResponse result = this.maxDailyPoints;
			this.maxDailyPoints = null;
			return result;
		}

		public Boolean HasDailyPointsReached() {
			return !(null == maxDailyPoints);
		}

		public void Reset() {
			this.maxDailyPoints = null;
		}
	}
}
