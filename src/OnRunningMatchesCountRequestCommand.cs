/*
 * Ignores the event payload and asks the server mediator for the number of running matches.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnRunningMatchesCountRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            sfsMediator.RequestRunningMatchesCount();
        }
    }
}
