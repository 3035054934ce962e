/*
 * Wraps the user ids carried by the event in one ModifyBlockedPlayersRequest and asks the server
 * mediator to block all of those players in a single call.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    public class OnBlockPlayerRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            List<string> Ids = (List<string>)evt.data;
            ModifyBlockedPlayersRequest request = new ModifyBlockedPlayersRequest (Ids);
            sfsMediator.RequestBlockPlayers (request);
        }
    }

}
