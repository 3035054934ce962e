/*
 * Sends keep-alive requests after long gaps in server traffic. A one-minute repeating timer from
 * Start counts ticks, NotifyRequestSentToServer resets the count, and Stop cancels the timer.
 */
using Sfs2X.Entities;

namespace CoreNS 
{
	public class ConnectionAliveManager : IConnectionAliveManager
	{		
		private const int TIME_TO_CHECK = 1 * /*Minutes*/ 60 * /*Seconds*/ 1000; /*Milliseconds*/
		private const int MINUTES_TO_SEND_KEEP_ALIVE = 10;
		private const int MINUTES_TO_INACTIVITY = 15;
		private int timerId = -1;
		
		private bool isRunning;
		
		private bool isThereUserInteraction;
		private int serverInactivityCount;
		private int userInactivityCount;
		
		public ConnectionAliveManager ()
		{

		}
		
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject]
		public ISystemStatus systemStatus { get; set; }
		
		public void Start ()
		{
			isRunning = true;
			MyTimer.clearInterval(timerId);
			// Clearing the stored interval first means a second Start call replaces the running
			// timer instead of adding a second one.
			timerId = MyTimer.setInterval(CheckStep, TIME_TO_CHECK, true);
			isThereUserInteraction = true;
		}
		
		public void Stop ()
		{
			isRunning = false;
			MyTimer.clearInterval(timerId);
		}
		
		public void NotifyRequestSentToServer ()
		{
			serverInactivityCount = 0;
		}
		
		public void NotifyUserInteraction ()
		{
			isThereUserInteraction = true;			
			userInactivityCount = 0;
		}
		
		private void CheckStep ()
		{
			serverInactivityCount += 1;
			// Example: ten ticks with no request leave the count at 10 and nothing is sent. The
			// eleventh tick sends, and so does each later tick until NotifyRequestSentToServer
			// resets the count.
			if (serverInactivityCount > MINUTES_TO_SEND_KEEP_ALIVE) {
				SendKeepAlive ();
			}
		}
		
		private void SendKeepAlive () 
		{
			// Background state only suppresses the send; the count keeps growing.
			if (systemStatus.IsOnBackground ()) {
				return;
			}
			
			sfsMediator.SendKeepConnectionAlive (); 
		}
		
		private void DisconnectUser ()
		{
			Stop ();
			sfsMediator.Disconnect (new DisconnectionReason ("application_inactivity"));
		}
	}
}
