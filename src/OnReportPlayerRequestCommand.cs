/*
 * Builds a ReportPlayerRequest from the IReportPlayer payload, copying the reported player's
 * UserId and the reason. It then sends the request through the server mediator.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On report player request command.
    /// </summary>
    public class OnReportPlayerRequestCommand : RawCommand {

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run() {

            IReportPlayer reportPlayer = (IReportPlayer)evt.data;

            ReportPlayerRequest request = new ReportPlayerRequest ();
            request.ReportedId = reportPlayer.ReportedPlayer.UserId;
            request.Reason = reportPlayer.Reason;
            sfsMediator.RequestReportPlayer (request);
        }
    }

}
