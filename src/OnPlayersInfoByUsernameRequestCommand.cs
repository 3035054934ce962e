/*
 * Takes a list of usernames from the event and sends it as an ObjectInfoRequest through the
 * mediator's by-username lookup. The request type is the same as for id lookups; only the mediator
 * method differs.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    /// <summary>
    /// On retrieve players info by username request command.
    /// </summary>
    public class OnPlayersInfoByUsernameRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            List<string> usernames = (List<string>)evt.data;
            ObjectInfoRequest requestInfo = new ObjectInfoRequest (usernames);
            sfsMediator.RequestPlayersByUsernameInfo (requestInfo);
        }
    }

}
