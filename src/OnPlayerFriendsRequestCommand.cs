/*
 * Reads the event payload as an IPlayer and requests that player's friend list from the server by
 * its UserId.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnPlayerFriendsRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            IPlayer player = (IPlayer)evt.data;
            sfsMediator.RequestPlayerFriends ( new PlayerFriendsRequest(player.UserId));
        }
    }

}
