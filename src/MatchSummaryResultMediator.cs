/*
 * Relays rematch-related dispatcher events to the match summary result view. Init runs first, and
 * then listeners for four event names are added. OnRemove removes the same four handlers, so the
 * two sets must stay in step. Each handler casts the event payload to the type it expects before
 * calling the view.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class MatchSummaryResultMediator : EventMediator
    {
        [Inject]
        public MatchSummaryResultView view { get; set; }

        public override void OnRegister()
        {
            view.Init();

            dispatcher.AddListener("CHALLENGE_RECEIVED", onRematchReveived);
            dispatcher.AddListener("USER_ACCEPTS_CHALLENGE", onUserAcceptsRematch);
            dispatcher.AddListener("CHALLENGE_REJECTED", onUserRejectsRematch);
            dispatcher.AddListener("USER_NOT_ACCEPT_REMATCH", onUserNotAcceptsRematch);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener("CHALLENGE_RECEIVED", onRematchReveived);
            dispatcher.RemoveListener("USER_ACCEPTS_CHALLENGE", onUserAcceptsRematch);
            dispatcher.RemoveListener("CHALLENGE_REJECTED", onUserRejectsRematch);
            dispatcher.RemoveListener("USER_NOT_ACCEPT_REMATCH", onUserNotAcceptsRematch);
        }

        /// <summary>
        /// Only rematch challenges reach the view; other received challenges are dropped. The view
        /// keeps the first rematch challenge it sees.
        /// </summary>
        private void onRematchReveived(IEvent evt)
        {
            var challenge = (IChallenge)evt.data;
            if (!challenge.IsRematchChallenge)
            {
                return;
            }
            view.RematchReceived(challenge as ChallengeRematch);
        }

        private void onUserAcceptsRematch(IEvent evt)
        {
            var data = (ChallengePlayerAcceptsResponse)evt.data;
            view.UserAcceptsRematch(data);
        }

        /// <summary>
        /// A rejection without a challenge is dropped. A rejected rematch makes the view hide the
        /// rematch button and mark one opponent who has not already asked for a rematch as unable
        /// to play.
        /// </summary>
        private void onUserRejectsRematch(IEvent evt)
        {
            var data = (ChallengeRejectEvent)evt.data;
            IChallenge challenge = data.Challenge;
            if(challenge == null)
            {return;}

            if (challenge.IsRematchChallenge)
            {
                view.AnyUserRejectsChallenge();
            }
        }

        /// <summary>
        /// The payload's player name is matched by the view against each card's Username. The view
        /// does not match it against UserId.
        /// </summary>
        private void onUserNotAcceptsRematch(IEvent evt)
        {
            var data = (NotAcceptRematchResponse)evt.data;
            view.UserRejectsChallenge (data.playerName);
        }
    }
}
