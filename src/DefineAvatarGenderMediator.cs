/*
 * Runs the avatar-gender step after the server resets the avatar, using three extension events
 * whose names come from EventGenerator. OnRegister initialises the view and subscribes the
 * handlers, and OnRemove detaches the same three. A reset event waits 500 ms, then asks the
 * session to sync the player from the server. Each sync event waits 1000 ms and checks the
 * player's sex: if it is defined, the scene moves to the avatarometer; if not, the sync is
 * retried, and after repeated failures the loader is hidden and the panel goes back.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


namespace CoreNS
{
	public class DefineAvatarGenderMediator : EventMediator
	{
		/// <summary>
		/// Counts sync results that still had an undefined sex. It is never reset, so the limit
		/// applies to the mediator's whole lifetime.
		/// </summary>
		private int tries = 0;

		[Inject]
		public DefineAvatarGenderView view {get;set;}
		[Inject]
		public ISession session {get;set;}
		[Inject]
		public ISceneController sceneController {get;set;}		
		[Inject]
		public IPanelLoader panelLoader {get; set;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get; set;}



		public override void OnRegister()
		{     			
			EventGenerator events = new EventGenerator();
			view.Init();

			dispatcher.AddListener(events.GenerateExtensionEvent ("Avrt"), OnAvatarReset);					
			dispatcher.AddListener(events.GenerateExtensionEvent ("Dugrerr"), OnAvatarResetError);
			dispatcher.AddListener(events.GenerateExtensionEvent ("SynPx"), OnSessionPlayerSync);
		}


		public override void OnRemove(){
			EventGenerator events = new EventGenerator();
			
			// Each name must match the one used in OnRegister, or that listener stays attached.
			dispatcher.RemoveListener(events.GenerateExtensionEvent ("Avrt"), OnAvatarReset);			
			dispatcher.RemoveListener(events.GenerateExtensionEvent ("Dugrerr"), OnAvatarResetError);
			dispatcher.RemoveListener(events.GenerateExtensionEvent ("SynPx"), OnSessionPlayerSync);
		}

		/// <summary>
		/// Same exit as running out of retries: hide the loader, re-enable back and return to the
		/// previous panel.
		/// </summary>
		private void OnAvatarResetError()
		{	
			loaderPanelLauncher.Hide();
			panelLoader.EnableBackButton();
			panelLoader.Back();
		}



		private void OnAvatarReset()
		{		
			MyTimer.setTimeout(delegate {session.SyncServerSessionPlayer(); }, 500,false);						
		}

		private void OnSessionPlayerSync()
		{			
			MyTimer.setTimeout(delegate {
								
				if ( session.Player.Sex.IsUndefined() ){
					tries++;

					// Trace: the first undefined result makes tries 1 and the second makes it 2,
					// and both resync. The third makes it 3 and gives up, so there are at most two
					// extra syncs.
					if (tries < 3 ){
						loaderPanelLauncher.Show();			
						session.SyncServerSessionPlayer();
					}else{						
						loaderPanelLauncher.Hide();
						panelLoader.EnableBackButton();
						panelLoader.Back();
					}

				}else{
					sceneController.GoToAvatarometer();	
				}
			},1000,false);
		}
	}
}
