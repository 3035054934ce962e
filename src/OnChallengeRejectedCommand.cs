/*
 * Applies a server-side challenge rejection. The response is deserialized, its reason is wrapped
 * in a ChallengeRejectReason, and the challenge id and that reason are passed to the challenge
 * manager.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengeRejectedCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChallengeManager challengeManager { get; set; }
        
        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            ChallengeRejectedResponse data = sfsSerializer.Deserialize<ChallengeRejectedResponse>(new ChallengeRejectedResponse(), responseData);

            // Wraps the server's raw reason so the manager receives a typed reason alongside the
            // id.
            ChallengeRejectReason rejectReason = new ChallengeRejectReason(data.reason);
            string challengeId = data.challengeId;

            challengeManager.RejectChallengeByServer(challengeId, rejectReason);
        }
    }
}
