/*
 * Waits for the server's reply to the sex selection sent by CompleteRegistrationView, then shows
 * the loader, syncs the session player and goes to the home scene.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl; 

namespace CoreNS
{
	public class CompleteRegistrationMediator : EventMediator
	{		
		[Inject]
		public CompleteRegistrationView view{get; set;}

		[Inject]
		public ISceneController sceneController{get; set;}

		[Inject]
		public ISession session{get; set;}

		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher{get; set;}

		[Inject]
		public ISmartfoxServerMediator sfsMediator{get; set;}

		private string selectSexEvent;

		public override void OnRegister()
		{
			IEventGenerator eventGenerator = new EventGenerator ();
			// The event name is generated once and kept in a field, so OnRemove removes the same
			// listener.
			selectSexEvent = eventGenerator.GenerateExtensionEvent ("Slsx");

			view.Init ();

			dispatcher.AddListener(selectSexEvent, OnSexSelected);
		}

		public override void OnRemove()
		{
			dispatcher.RemoveListener(selectSexEvent, OnSexSelected);
		}

		private void OnSexSelected(IEvent evt)
		{
			loaderPanelLauncher.Show ();
			session.SyncServerSessionPlayer ();
			// Waits a fixed 2000 ms after starting the sync before changing scene.
			MyTimer.setTimeout(delegate() {
				sceneController.GoToHome(null);
			}, 2000);
		}
	}
}
