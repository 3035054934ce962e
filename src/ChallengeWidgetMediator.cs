/*
 * Connects dispatcher events to the challenge widget view. Registration initializes the view and
 * subscribes three handlers, and removal unsubscribes the same three. A player error shows a
 * translated toast and rejects the pending start. A rejection unpacks its event to pass the
 * challenge on, and a confirmation casts the event data straight to IChallenge.
 */
using strange.extensions.mediation.impl;


namespace CoreNS
{
    public class ChallengeWidgetMediator : EventMediator
    {

        [Inject]
        public ChallengeWidgetView view { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        [Inject]
		public ISession session { get; set; }

        public override void OnRegister()
        {
            this.view.Init();

			dispatcher.AddListener ("ERROR_ON_CHALLENGE_PLAYER", this.OnErrorChallenge);
			dispatcher.AddListener ("CHALLENGE_REJECTED", this.OnChallengeRejected);
			dispatcher.AddListener ("CHALLENGE_CONFIRM", this.OnChallengeConfirmed);
        }

        public override void OnRemove()
        {
			dispatcher.RemoveListener ("ERROR_ON_CHALLENGE_PLAYER", this.OnErrorChallenge);
			dispatcher.RemoveListener ("CHALLENGE_REJECTED", this.OnChallengeRejected);
            dispatcher.RemoveListener ("CHALLENGE_CONFIRM", this.OnChallengeConfirmed);
        }

		private void OnErrorChallenge(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt) 
		{
            this.notificationPanelLauncher.Toast(Trans.Challenge.CHALLENGE_PLAYER_ERROR);
            this.view.RejectStartChallenge();
		}

		private void OnChallengeRejected(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{            
            // CHALLENGE_REJECTED events must carry a ChallengeRejectEvent as data, or this cast
            // throws.
            var e = (ChallengeRejectEvent)evt.data;
            this.view.OnRejectChallenge(e.Challenge);
		}

        private void OnChallengeConfirmed(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            // CHALLENGE_CONFIRM data must be an IChallenge for this cast to succeed.
            this.view.OnChallengeconfirmed((IChallenge)evt.data);
        }
    }
}
