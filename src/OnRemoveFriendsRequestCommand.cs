/*
 * Wraps the user ids from the event in one ModifyFriendsRequest and asks the server mediator to
 * remove those players from the friend list.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    public class OnRemoveFriendsRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            List<string> Ids = (List<string>)evt.data;
            ModifyFriendsRequest request = new ModifyFriendsRequest (Ids);
            sfsMediator.RequestRemoveFriends (request);
        }
    }

}
