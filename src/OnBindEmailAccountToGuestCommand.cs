/*
 * Handles the server's reply to binding an email to a guest account. The reply is deserialized,
 * and its session token is decoded. Only a reply without errors updates local state: it stores the
 * token, puts the new email on the session player, saves the player and schedules a server sync.
 * The reply is dispatched as BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT whether or not it carries errors,
 * so listeners must check HasErrors themselves.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On bind email account to guest ccommand.
    /// </summary>
    public class OnBindEmailAccountToGuestCommand : RawCommand {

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
            
            BindEmailAccountToGuestResponse response = sfsSerializer.Deserialize<BindEmailAccountToGuestResponse> (new BindEmailAccountToGuestResponse (), resultObject);

            string token = string.Empty;

            // Decode runs only for a non-empty encoded token; otherwise the SessionToken below
            // wraps an empty string.
            if (response.EncodedSessionToken != string.Empty)
                token = encripter.Decode(response.EncodedSessionToken);

            SessionToken sessionToken = new SessionToken (token);

            if (response.HasErrors() == false) {
                session.SaveLastSessionToken(sessionToken);

                session.Player.ChangeEmail(response.Email);
                session.SavePlayer(session.Player);
                // The sync is deferred through MyTimer with a delay argument of 500, so it starts
                // after the player has been saved locally.
                MyTimer.setTimeout(delegate {
                    session.SyncServerSessionPlayer();
                },500, true);
            }


            dispatcher.Dispatch("BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT",response);
        }
    }

}
