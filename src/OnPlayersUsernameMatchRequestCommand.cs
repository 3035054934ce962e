/*
 * Reads a username fragment from the event and asks the server for the ids of players whose
 * usernames match it.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnPlayersUsernameMatchRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            string usernameMatch = (string)evt.data;
            sfsMediator.RequestPlayerIdsUsernameMatch ( new IdsUsernameMatchRequest (usernameMatch) );
        }
    }

}
