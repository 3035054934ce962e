using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The settings panel: the toggles of the session settings, the language and country rows,
	/// and its change-password part, which is only for registered players.
	/// </summary>
	public class SettingsView : View
	{
		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISettingsManager settingsManager { get; set; }

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }

		public GameObject changePasswordPanel;
		public UIInput oldPasswordInput;
		public UIInput newPasswordInput;
		public UILabel changePasswordError;

		public void Init()
		{
			Render();
		}

		/// <summary>
		/// Hides the change-password part from guests; for a registered player it stays as it
		/// is, so a password changed keeps it hidden.
		/// </summary>
		public void Render()
		{
			if (session.Player.IamAnyKindGuest()) {
				changePasswordPanel.SetActive(false);
			}
		}

		/// <summary>
		/// The server's answer comes back as CHANGE_PASSWORD or CHANGE_PASSWORD_ERROR.
		/// </summary>
		public void ChangePassword()
		{
			contextDispatcher.Dispatch("CHANGE_PASSWORD_REQUEST", new ChangePasswordEvent(new Password(oldPasswordInput.value), new Password(newPasswordInput.value)));
		}

		public void HideChangePassword()
		{
			changePasswordPanel.SetActive(false);
		}

		public void RenderChangePasswordsErrors()
		{
			changePasswordError.text = Trans.Settings.NewPasswordInvalid;
		}

		public void ToggleMusic()
		{
			if (settingsManager.settings.IsMusicEnable()) {
				settingsManager.DisableMusic();
			}
			else {
				settingsManager.EnableMusic();
			}
		}

		public void ToggleFx()
		{
			if (settingsManager.settings.IsFxEnable()) {
				settingsManager.DisableFx();
			}
			else {
				settingsManager.EnableFx();
			}
		}

		public void TogglePrivateChat()
		{
			if (settingsManager.settings.IsPrivateChatEnable()) {
				settingsManager.DisablePrivateChat();
			}
			else {
				settingsManager.EnablePrivateChat();
			}
		}

		public void ToggleFriendshipNotification()
		{
			if (settingsManager.settings.IsFriendshipNotificationEnable()) {
				settingsManager.DisableFriendshipNotification();
			}
			else {
				settingsManager.EnableFriendshipNotification();
			}
		}

		public void EnableAllChallenge()
		{
			settingsManager.EnableAllChallenge();
		}

		public void EnableFriendsChallenge()
		{
			settingsManager.EnableFriendsChallenge();
		}

		public void DisableChallenge()
		{
			settingsManager.DisableChallenge();
		}

		/// <summary>
		/// A language row: its name is the language, as the languages files name it.
		/// </summary>
		public void ChangeLanguage(GameObject row)
		{
			settingsManager.ChangeLanguage(row.name);
		}

		/// <summary>
		/// A country row: its name is the country code.
		/// </summary>
		public void ChangeCountry(GameObject row)
		{
			settingsManager.ChangeCountry(new Location(row.name));
		}
	}
}
