/*
 * Handles the server's reply to binding an email and password to the account. A reply without
 * errors stores the decoded session token, applies the returned email to the session player, saves
 * the player and schedules a sync with the server. Either way the response is dispatched as
 * BIND_EMAIL_AND_PASSWORD_RESULT, so listeners see failures too and must check HasErrors
 * themselves.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On bind email and password response command.
    /// </summary>
    public class OnBindEmailAndPasswordResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IEncripter encripter { get; set; }

        [Inject]
        public ISession session { get; set; }

        public override void Run() {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            BindEmailAndPasswordResponse response = sfsSerializer.Deserialize<BindEmailAndPasswordResponse> (new BindEmailAndPasswordResponse (), resultObject);

            string token = string.Empty;

            // An empty encoded token is not decoded, leaving token as the empty string.
            if (response.EncodedSessionToken != string.Empty)
                token = encripter.Decode(response.EncodedSessionToken);
            
            SessionToken sessionToken = new SessionToken (token);

            if (response.HasErrors() == false) {
                session.SaveLastSessionToken(sessionToken);

                session.Player.ChangeEmail(response.Email);
                session.SavePlayer(session.Player);
                // Deferred with a delay argument of 500 so the server sync follows the local save
                // rather than racing it.
                MyTimer.setTimeout(delegate {
                    session.SyncServerSessionPlayer();
                },500, true);
            }


            dispatcher.Dispatch("BIND_EMAIL_AND_PASSWORD_RESULT",response);
        }
    }

}
