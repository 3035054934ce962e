/*
 * Handles exit from the avatar editor. It asks for confirmation only when the avatar has unsaved
 * changes, then leaves for the previous scene type.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class AvatarometerGoHomeCommand : RawCommand
	{
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public IAvatarConfigurator avatarConfigurator { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		public override void Run ()
		{
			// Retain keeps the command alive past Run while the prompt is open. The accept and
			// cancel callbacks each call Release once.
			Retain ();
			

			// An unchanged avatar skips the prompt and leaves at once.
			if(avatarConfigurator.HasAvatarChanged())
				notificationPanelLauncher.Confirm(
					Trans.Avatarometer.exit_notification_message,
					AcceptGoHome,
					CancelGoHome
					);
			else
 				AcceptGoHome();
		}

		public void AcceptGoHome()
		{
			Log.Trace("Accept Go Home: " + sceneController.SceneChangeInfo.LastScene + " - SlotsHome");

			// Goes back to slots only when the previous scene was exactly "SlotsHome"; any other
			// scene goes home.
			if(sceneController.SceneChangeInfo.LastScene == "SlotsHome")
				sceneController.GoToSlots();
			else
				sceneController.GoToHome(null);

			Release ();
		}

		public void CancelGoHome()
		{
			Release ();
		}
	}
}
