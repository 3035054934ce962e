/*
 * Ignores the event payload and asks the server mediator to sync the session player.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On refresh player request command.
    /// </summary>
    public class SyncSessionPlayerRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {
            sfsMediator.RequestSyncSessionPlayer ();
        }
    }
}
