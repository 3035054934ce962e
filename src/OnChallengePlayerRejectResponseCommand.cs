/*
 * Handles the server's response that a player rejected a challenge. The data is deserialized into
 * a ChallengePlayerRejectResponse and re-dispatched as CHALLENGE_PLAYER_REJECTS for other
 * listeners.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengePlayerRejectResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IChallengeManager challengeManager { get; set; }
        
        public override void Run()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            var responseData = response.data;

            // A fresh instance is handed to Deserialize as the target type.
            ChallengePlayerRejectResponse data = sfsSerializer.Deserialize<ChallengePlayerRejectResponse>(new ChallengePlayerRejectResponse(), responseData);
            dispatcher.Dispatch("CHALLENGE_PLAYER_REJECTS", data);
        }
    }
}
