/*
 * Forwards the server's start-of-payment reply: the payload is decoded into a StartPaymentResponse
 * and dispatched as PAYMENT_START_VALIDATED on the context dispatcher.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnStartPaymentResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject ( strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER )]
        public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher{ get; set; }

        [Inject]
        public ISFSConfig sfsConfig{ get; set; }

        [Inject]
        public IPlatformInfo platformInfo{ get; set; }

        [Inject]
        public IFacebookGateaway fbGateaway{ get; set; }

        public OnStartPaymentResponseCommand ()
        {

        }	

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            // The SmartFox serializer fills a fresh StartPaymentResponse from the payload.
            StartPaymentResponse responseCommand = sfsSerializer.Deserialize<StartPaymentResponse>(new StartPaymentResponse(), data);

            // Listeners receive the typed response object as the event payload, not the raw
            // SmartFox data.
            dispatcher.Dispatch("PAYMENT_START_VALIDATED", responseCommand);
        }
    }
}
