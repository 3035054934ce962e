/*
 * Connects the settings view to application events: it hides the change-password form on success,
 * shows its errors on failure, and re-renders after the session player is saved or changed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class SettingsMediator : EventMediator
	{
		[Inject]
		public SettingsView view { get; set; }

		public SettingsMediator ()
		{
		}

		public override void OnRegister()
		{
			dispatcher.AddListener("CHANGE_PASSWORD",OnChangePassword);
			dispatcher.AddListener("CHANGE_PASSWORD_ERROR",OnChangePasswordError);
			dispatcher.AddListener("SESSION_PLAYER_SAVED",RefreshView);
			dispatcher.AddListener("SESSION_PLAYER_CHANGED",RefreshView);

			// Init runs after the listeners are attached.
			view.Init ();
		}

		public override void OnRemove()
		{
			// Each removal must match an AddListener pair in OnRegister, so keep both lists in
			// step.
			dispatcher.RemoveListener("CHANGE_PASSWORD",OnChangePassword);
			dispatcher.RemoveListener("CHANGE_PASSWORD_ERROR",OnChangePasswordError);
			dispatcher.RemoveListener("SESSION_PLAYER_SAVED",RefreshView);
			dispatcher.RemoveListener("SESSION_PLAYER_CHANGED",RefreshView);
		}

		private void OnChangePassword (IEvent evt)
		{
			view.HideChangePassword ();
		}

		private void OnChangePasswordError (IEvent evt)
		{
			view.RenderChangePasswordsErrors ();
		}

		private void RefreshView (IEvent evt)
		{
			// Render is passed to MyTimer.Defer as a delegate instead of being called directly
			// inside the handler.
			MyTimer.Defer (delegate
			{
				view.Render ();
			});

		}
	}
}
