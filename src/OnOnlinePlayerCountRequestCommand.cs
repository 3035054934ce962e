/*
 * Ignores the event payload and sends a single online-player-count request through the server
 * mediator.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnOnlinePlayerCountRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            sfsMediator.RequestOnlinePlayerCount();
        }
    }
}
