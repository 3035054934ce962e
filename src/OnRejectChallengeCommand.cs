/*
 * Sends the user's rejection of the challenge in the event payload to the server as a
 * ChallengeRejectRequest through the mediator.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OnRejectChallengeCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
        {
            IChallenge challenge = (IChallenge)evt.data;
            ChallengeRejectRequest request = new ChallengeRejectRequest(challenge);
            sfsMediator.RequestChallengeReject(request);
        }
    }
}
