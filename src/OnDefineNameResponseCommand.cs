/*
 * Handles the server's reply to a name change by reading the new username out of the response and
 * logging in again under that name, reusing the token held by the current session.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnDefineNameResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISession session{ get; set; }

        [Inject]
        public ILogin login{ get; set; }

        public OnDefineNameResponseCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            // The deserializer fills the fresh request object from the payload; only NewUsername
            // is used afterwards.
            ChangeUsernameRequest changeUsernameRequest = sfsSerializer.Deserialize<ChangeUsernameRequest>(new ChangeUsernameRequest(), data);
            string newUsername = changeUsernameRequest.NewUsername;
            // The token is read from session.Player, so a session player must already be stored
            // when this runs.
            login.SubmitSessionTokenLogin(newUsername, session.Player.SessionToken.Token);
        }
    }
}
