/*
 * Answers a match status request: only during an online match, it reads the username to resync,
 * builds a resync object for that user and sends it through the mediator.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public class OnRequestMatchStatusCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IMatchStatusManager matchStatusManager{ get; set; }

        [Inject]
        public ISfsSerializer sfsSerializer{ get; set; }

        [Inject]
        public IResyncronizer resyncronizer { get; set; }

        public OnRequestMatchStatusCommand ()
        {

        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            SendStatusRequest sendStatusRequest = new SendStatusRequest();

            // Outside an online match Run returns before the payload is touched.
            if (!sfsMediator.IamPlayingOnlineMatch())
                return;
			
            // Deserializes into the existing request object, so resyncronizedUsername is read from
            // it afterwards.
            sfsSerializer.Deserialize<SendStatusRequest> (sendStatusRequest, response.data);
            ISFSObject data = resyncronizer.CreateResyncronizeObject(sendStatusRequest.resyncronizedUsername);
            sfsMediator.SendMatchStatus(data);
        }
    }
}
