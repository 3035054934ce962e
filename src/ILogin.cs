/*
 * Login by username and password, by session token, or by Facebook browser data. A get and set
 * pair holds the name of the scene to go to after login.
 */
using UnityEngine;

namespace CoreNS
{
	public interface ILogin {
		string NextSceneAfterLogin ();
		void SetNextSceneAfterLogin (string nextSceneAfterLogin);
		void Submit (string username, string rawPassword,string nextSceneAfterLogin);
		/// <summary>
		/// This overload takes no scene name, unlike the three-argument Submit.
		/// </summary>
		void Submit (string username, string rawPassword);
		void SubmitSessionTokenLogin (string username, string sessionToken);
		void RequestFacebookLogin(FacebookBrowserLogin loginData);
	}
}
