/*
 * Takes a list of user ids from the event and sends them as one ObjectInfoRequest through the
 * mediator's player-info lookup, so all players are fetched in one round trip.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    /// <summary>
    /// On retrieve players info request command.
    /// </summary>
    public class OnPlayersInfoRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            List<string> userIds = (List<string>)evt.data;
            ObjectInfoRequest requestInfo = new ObjectInfoRequest (userIds);
            sfsMediator.RequestPlayersInfo (requestInfo);
        }
    }

}
