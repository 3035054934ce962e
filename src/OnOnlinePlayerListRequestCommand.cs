/*
 * Ignores the event payload and asks the server mediator for the list of online players.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnOnlinePlayerListRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            sfsMediator.RequestOnlinePlayerList();
        }
    }
}
