/*
 * Holds the player's slot progress: the bonus meter and its multiplier, the free-coin balance, the
 * venue and when the next free coins become available. Every update dispatches USER_STATUS_UPDATED
 * once a dispatcher is set. UpdateAll also records how far the local clock is from the server's,
 * so that SecondsToNextFreeCoins can measure the wait in server time.
 */
using System;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SlotsUserStatus
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}

		/// <summary>
		/// The bonus counts as complete at this value or above.
		/// </summary>
		const int BONUS_COMPLETED_VALUE = 100;

		public int Bonus { get; private set; }
		public float BonusMultiplier { get; private set; }
		public Coin FreeCoins { get; private set; }
		public string Venue { get; private set; }
		public DateTime DateToGetFreeCoins { get; private set; }

		/// <summary>
		/// Seconds by which the local clock runs ahead of the server's, truncated toward zero; the
		/// value is negative when the local clock runs behind.
		/// </summary>
		int serverDatetimeOffset;

		public SlotsUserStatus()
		{
			Bonus = 0;
			BonusMultiplier = 0;
			FreeCoins = new Coin(0);
			Venue = string.Empty;
		}

		public SlotsUserStatus(
			int bonus, 
			float bonusMultiplier, 
			Coin freeCoins, 
			string venue, 
			DateTime dateToGetFreeCoins,
			DateTime serverDatetime)
		{
			// The dispatcher property cannot be set before the constructor finishes, so this call
			// dispatches nothing.
			UpdateAll (bonus, bonusMultiplier, freeCoins, venue, dateToGetFreeCoins, serverDatetime);
		}

		public void UpdateAll(
			int bonus, 
			float bonusMultiplier, 
			Coin freeCoins, 
			string venue, 
			DateTime dateToGetFreeCoins, 
			DateTime serverDatetime)
		{
			Bonus = bonus;
			BonusMultiplier = bonusMultiplier;
			FreeCoins = freeCoins;
			Venue = venue;
			DateToGetFreeCoins = dateToGetFreeCoins;
			DateTime now = DateTime.Now;
			// Example: local time 12:00:10 against server time 12:00:00 gives an offset of 10.
			serverDatetimeOffset = (int)(now - serverDatetime).TotalSeconds;
			dispatchStatusUpdated ();
		}

		public void Update(
			int bonus, 
			float bonusMultiplier, 
			Coin freeCoins)
		{
			// Leaves the venue, the free-coin date and the clock offset as they were.
			Bonus = bonus;
			BonusMultiplier = bonusMultiplier;
			FreeCoins = freeCoins;
			dispatchStatusUpdated ();
		}
		
		public void UpdateFreeCoins(Coin freeCoins)
		{
			FreeCoins = freeCoins;
			dispatchStatusUpdated ();
		}
		
		public bool HasFreeCoins ()
		{
			return !FreeCoins.IsEmpty ();
		}
		
		public bool IsBonusCompleted ()
		{
			return Bonus >= BONUS_COMPLETED_VALUE;
		}
		
		/// <summary>
		/// With an offset of 10 and a local time of 12:05:10, server time is 12:05:00, so a target
		/// of 12:06:00 gives 60. A past target gives 0, and holding any free coins gives
		/// int.MaxValue.
		/// </summary>
		public int SecondsToNextFreeCoins ()
		{
			if (HasFreeCoins ()) {
				return int.MaxValue;
			}
			DateTime nowInServerTime = DateTime.Now.AddSeconds (-serverDatetimeOffset);
			double seconds = (DateToGetFreeCoins - nowInServerTime).TotalSeconds;
			return (int)Math.Max (0, seconds);
		}

		private void dispatchStatusUpdated()
		{
			// Skips the event until the dispatcher has been injected, as during construction.
			if (dispatcher != null) {
				dispatcher.Dispatch ("USER_STATUS_UPDATED");
			}
		}
	}
}
