/*
 * Mediator that calls Init on the injected ChallengeAddOnlinePlayerView when registered and does
 * nothing when removed.
 */
using strange.extensions.mediation.impl;


namespace CoreNS
{
    public class ChallengeAddOnlinePlayerMediator : EventMediator
    {

        [Inject]
        public ChallengeAddOnlinePlayerView view { get; set; }

        public override void OnRegister()
        {
            this.view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
