using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// The settings panel. Its change-password part is only for registered players.
	/// </summary>
	public class SettingsView : View
	{
		[Inject]
		public ISession session { get; set; }

		public GameObject changePasswordPanel;
		public UILabel changePasswordError;

		public void Init()
		{
			Render();
		}

		public void Render()
		{
			changePasswordPanel.SetActive(!session.Player.IamAnyKindGuest());
		}

		public void HideChangePassword()
		{
			changePasswordPanel.SetActive(false);
		}

		public void RenderChangePasswordsErrors()
		{
			changePasswordError.text = Trans.Settings.NewPasswordInvalid;
		}
	}
}
