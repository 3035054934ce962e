/*
 * Sends login attempts to the SmartFox mediator and shows the loader panel after each one. It also
 * remembers which scene to open after login. Password, session-token and Facebook browser logins
 * each build their payload and submit it the same way.
 */
namespace CoreNS
{
	public class Login : ILogin
	{
		/// <summary>
		/// An empty string means no scene has been chosen, and ResetNextSceneAfterLogin restores
		/// that value.
		/// </summary>
		private string nextSceneAfterLogin = string.Empty;

        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
		[Inject] public IDeviceFactory deviceFactory { get; set; }
		[Inject] public ISession session { get; set; }
		[Inject] public ILoaderPanelLauncher loaderPanelLauncher { get; set; }

		public Login()
		{
		}

        public void ResetNextSceneAfterLogin()
        {
            nextSceneAfterLogin = string.Empty;
        }

        public void SetNextSceneAfterLogin(string nextSceneAfterLogin)
		{
			this.nextSceneAfterLogin = nextSceneAfterLogin;
		}

		public string NextSceneAfterLogin()
		{
			return nextSceneAfterLogin;
		}

		public void Submit(string username, string rawPassword, string nextSceneAfterLogin)
		{
			// The scene is set only after the login is submitted, so a reply handled synchronously
			// inside Submit would still see the previous scene.
			Submit(username, rawPassword);
			SetNextSceneAfterLogin(nextSceneAfterLogin);
		}

		public void Submit(string username, string rawPassword)
		{
            // A password login leaves the session token empty, and the token login below leaves
            // the password empty.
            ILoginInfo loginInfo = new LoginInfo(username, rawPassword, string.Empty, deviceFactory.create());
            IPassword password = new Password(rawPassword);
            sfsMediator.SubmitLogin(loginInfo);

			loaderPanelLauncher.Show();
		}

		public void SubmitSessionTokenLogin(string username, string sessionToken)
		{
            ILoginInfo loginInfo = new LoginInfo(username, string.Empty, sessionToken, deviceFactory.create());
            sfsMediator.SubmitLogin(loginInfo);

			loaderPanelLauncher.Show();
		}

        public void RequestFacebookLogin(FacebookBrowserLogin loginData)
        {
            sfsMediator.SubmitFacebookLogin(loginData);
            loaderPanelLauncher.Show();
        }
	}
}
