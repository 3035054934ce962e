/*
 * Holds the jackpot and venue values shared by the slots screens. UpdateJackpot stores the new
 * jackpot and dispatches USER_STATUS_UPDATED so that listeners refresh.
 */
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SlotsSharedStatus
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}

		public int Jackpot { get; private set; }
		public string Venue { get; private set; }
		
		public SlotsSharedStatus()
		{
			Jackpot = 0;
			Venue = string.Empty;
		}
		
		public SlotsSharedStatus(int jackpot, string venue)
		{
			Jackpot = jackpot;
			this.Venue = venue;
		}
		
		public void UpdateJackpot(int jackpot)
		{
			Jackpot = jackpot;
			dispatchStatusUpdated ();
		}
		
		private void dispatchStatusUpdated()
		{
			// The dispatcher must be injected before UpdateJackpot is called; unlike
			// SlotsUserStatus, there is no null check here.
			dispatcher.Dispatch("USER_STATUS_UPDATED");
		}
	}
}
