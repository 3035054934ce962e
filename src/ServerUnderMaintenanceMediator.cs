/*
 * Opens ServerUnderMaintenanceView 1300 milliseconds after a SERVER_UNDER_MAINTENANCE event,
 * through MyTimer.setTimeout.
 */
using CoreNS;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS {
	public class ServerUnderMaintenanceMediator : EventMediator {

		[Inject]
		public ServerUnderMaintenanceView view { get; set; }

		public override void OnRegister()
		{			
			dispatcher.AddListener("SERVER_UNDER_MAINTENANCE", Show);
		}
		public override void OnRemove()
		{
			dispatcher.RemoveListener("SERVER_UNDER_MAINTENANCE", Show);
		}
	
		/// <summary>
		/// Takes no event argument, as the event data is not needed.
		/// </summary>
		private void Show ()
		{
			MyTimer.setTimeout( delegate(){
				view.Show();
			}, 1300, true);
		}
	}
}
