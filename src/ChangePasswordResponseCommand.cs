/*
 * Handles the server's answer to a password change. The extension payload is deserialized into a
 * ChangePasswordResponse. On success, the encoded new session token is decoded, stored as the last
 * session token and on the session player, the player is saved, and CHANGE_PASSWORD is dispatched
 * with the token. On failure, an error toast is shown and CHANGE_PASSWORD_ERROR is dispatched.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public class ChangePasswordResponseCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IEncripter encripter { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }


        public override void Run()
        {
            IExtensionResponse extensionResponse = (IExtensionResponse)evt.data;
            ISFSObject data = extensionResponse.data;

            ChangePasswordResponse changePasswordResponse =
                sfsSerializer.Deserialize<ChangePasswordResponse>(new ChangePasswordResponse(), data);

            if(changePasswordResponse.StatusResponse)
            {
                ChangePassword(changePasswordResponse);
            }
            else
            {
                ChangePasswordError();
            }
        }

        private void ChangePassword(ChangePasswordResponse changePasswordResponse)
        {
            // The token arrives encoded and is decoded before it is stored. OnConnectionCommand's
            // session login sends session.Player.SessionToken.Token as it stands, so the player
            // must hold the decoded value.
            string newSessionToken = encripter.Decode(changePasswordResponse.NewEncodedSessionToken);

            SessionToken sessionToken = new SessionToken(newSessionToken);
            session.SaveLastSessionToken(sessionToken);
            session.Player.ChangeSessionToken(sessionToken);

            // The player is saved only after ChangeSessionToken, so the saved player carries the
            // new token.
            session.SavePlayer(session.Player);

            dispatcher.Dispatch(CoreEvents.CHANGE_PASSWORD, sessionToken);
        }

        private void ChangePasswordError()
        {
            notificationPanelLauncher.Toast(Trans.Settings.PasswordError);

            dispatcher.Dispatch(CoreEvents.CHANGE_PASSWORD_ERROR);
        }
    }
}
