/*
 * Reads the server's disconnect reason from the reply and passes the decoded response to the
 * server mediator so it can update its disconnect reason.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnServerDisconnectReasonResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer{ get; set; }

        [Inject]
        public IServerDatetimeProvider serverDatetimeProvider { get; set; }

        [Inject]
        public ISerializer serializer{ get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public OnServerDisconnectReasonResponseCommand()
        {
        }

        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;

            // The SmartFox serializer fills a fresh DisconnectionReasonResponse from the payload
            // before it is handed on.
            DisconnectionReasonResponse disconnectionResponse = sfsSerializer.Deserialize<DisconnectionReasonResponse>(new DisconnectionReasonResponse(), data);
            sfsMediator.UpdateDisconnectReason(disconnectionResponse);
        }
    }
}
