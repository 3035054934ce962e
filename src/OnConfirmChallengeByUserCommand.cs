/*
 * Sends the user's confirmation of the challenge in the event payload to the server as a
 * ChallengeConfirmRequest through the mediator.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class OnConfirmChallengeByUserCommand : RawCommand
    {
        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        public override void Run()
        {
            IChallenge challenge = (IChallenge)evt.data;
            ChallengeConfirmRequest request = new ChallengeConfirmRequest(challenge);
            sfsMediator.RequestChallengeConfirm(request);
        }
    }
}
