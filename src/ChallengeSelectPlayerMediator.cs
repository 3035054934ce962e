/*
 * Mediator that calls Init on the injected ChallengeSelectPlayerView when registered and does
 * nothing when removed.
 */
using strange.extensions.mediation.impl;


namespace CoreNS
{
    public class ChallengeSelectPlayerMediator : EventMediator
    {

        [Inject]
        public ChallengeSelectPlayerView view { get; set; }

        public override void OnRegister()
        {
            this.view.Init();
        }

        public override void OnRemove()
        {
        }
    }
}
