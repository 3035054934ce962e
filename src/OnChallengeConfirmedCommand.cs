/*
 * Handles the server's challenge-confirmed extension response. The raw SFS data is deserialized
 * into a ChallengeConfirmedResponse, and its challenge id is passed to the challenge manager as a
 * server-side confirmation.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengeConfirmedCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChallengeManager challengeManager { get; set; }
        
        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            // A fresh instance is handed to Deserialize as the target type for responseData.
            ChallengeConfirmedResponse data = sfsSerializer.Deserialize<ChallengeConfirmedResponse>(new ChallengeConfirmedResponse(), responseData);
            challengeManager.ConfirmChallengeByServer(data.challengeId);
        }
    }
}
