/*
 * Sends an outgoing challenge to the server, choosing the request from the challenge's flags.
 * Custom is checked before rematch, so a challenge flagged as both goes out as custom. Custom and
 * default challenges both use ChallengePlayerRequest but through different mediator calls, while
 * rematches use ChallengeRematchRequest.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

namespace CoreNS
{
    public class OnChallengePlayerCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }
        
        public override void Run()
        {
            IChallenge challenge = (IChallenge)evt.data;

            if (challenge.IsCustomChallenge) RequestCustomChallenge(challenge);
            else if (challenge.IsRematchChallenge) RequestRematchChallenge(challenge as ChallengeRematch);
            else RequestDefaultChallenge(challenge);
        }

        private void RequestCustomChallenge (IChallenge challenge){
            ChallengePlayerRequest request = new ChallengePlayerRequest(challenge);
            sfsMediator.RequestChallengeCustom(request);
        }

        /// <summary>
        /// Run casts with as, so a rematch-flagged challenge that is not a ChallengeRematch arrives
        /// here as null.
        /// </summary>
        private void RequestRematchChallenge (ChallengeRematch challenge){
            ChallengeRematchRequest request = new ChallengeRematchRequest(challenge);
            sfsMediator.RequestChallengeRematch(request);
        }

        private void RequestDefaultChallenge (IChallenge challenge){
            ChallengePlayerRequest request = new ChallengePlayerRequest(challenge);
            sfsMediator.RequestChallengePlayer(request);
        }
    }
}
