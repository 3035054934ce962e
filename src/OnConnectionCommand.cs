/*
 * Runs when the server connection is made and chooses how to log in. It first removes any stored
 * guest login entry, then defers starting the keep-alive manager and setting up the session. With
 * no session, a stored username and token are used if present, otherwise a guest login. A guest
 * session gets a fresh guest login and a return to the login scene. Any other session logs in
 * again with its player's username and session token.
 */
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnConnectionCommand : RawCommand
	{

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public ISceneController sceneController { get; set; }

		[Inject]
		public IDeviceFactory deviceFactory { get; set; }

		[Inject]
		public IPlayerLoginDtoRepository playerLoginRepository { get; set; }

		[Inject]
		public IConnectionAliveManager connectionAliveManager { get; set; }

		[Inject]
		public IPlatformInfo platform { get; set; }

		[Inject]
		public IFacebookGateaway fbGateaway { get; set; }

		[Inject]
		public ILogin login { get; set; }

		[Inject]
		public IRegister register { get; set; }

		[Inject]
		public ISettingsManager settingsManager { get; set; }

		public override void Run()
		{
			// The guest entry is removed before the deferred work, so the later Find in
			// SubmitConnectionLogin runs after the removal.
			playerLoginRepository.RemoveGuest();

			MyTimer.Defer(() =>
            {
                // Keep-alive starts before any login is submitted. OnConnectionLostCommand stops
                // it again.
                connectionAliveManager.Start();
                InitSession();

             });
		}

		private void InitSession()
		{
			if(!session.HasSession())
            {
                SubmitConnectionLogin();
			}
			else if(session.Player.IamGuest())
			{
				// A guest session is not resumed; a new guest logs in and the player is sent to the
				// login scene, whose requests need that login.
				sfsMediator.SubmitGuestLogin();
				sceneController.GoToLogin();
			}
			else
			{
				SubmitSessionLogin();
			}
		}

		private void SubmitConnectionLogin()
		{
			// A null result means no stored login, and the code falls back to a guest login.
			PlayerLoginDto playerLoginDto = playerLoginRepository.Find();

			if(playerLoginDto != null)
			{
				SubmitLogin(playerLoginDto.username, playerLoginDto.sessionToken);
			}
			else
			{
				sfsMediator.SubmitGuestLogin();
			}
		}

		private void SubmitSessionLogin()
		{
			// This needs session.Player and its SessionToken to be set. It is reached only when a
			// session exists and its player is not a guest.
			SubmitLogin(session.Player.Username, session.Player.SessionToken.Token);
		}

		private void SubmitLogin(string username, string sessionToken)
		{
			login.SubmitSessionTokenLogin(username, sessionToken);
		}
	}
}
