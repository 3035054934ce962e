/*
 * Sends a server reject request for a challenge known only by its id, which arrives as the event's
 * string payload. The ChallengeDefault built here carries that id and null for its other four
 * arguments.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OnAutoRejectChallengeCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
        {
            string challengeId = (string)evt.data;
            ChallengeRejectRequest request = new ChallengeRejectRequest(new ChallengeDefault(challengeId, null, null, null, null));
            sfsMediator.RequestChallengeReject(request);
        }
    }
}
