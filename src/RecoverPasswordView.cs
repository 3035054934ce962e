/*
 * Recover-password panel holding its resource path and input object; RecoverPassword reads the
 * text from that object's UIInput.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class RecoverPasswordView : View
	{
		public const string RESOURCES_NAME = "Login/Recover Password Panel";

		public GameObject emailNickInput;

		public void RecoverPassword()
		{
			string emailNick = this.emailNickInput.GetComponent<UIInput>().value;
		}
	}
}
