/*
 * Keeps the list of pending challenges and turns challenge actions into dispatcher events.
 * Outgoing default, custom and rematch challenges go into the same list as received ones, with
 * duplicate ids dropped. A server confirmation moves one challenge to lastConfirmedChallenge and
 * rejects every other pending one. A user rejection dispatches a user event and then rejects
 * through the server path. The injected properties must be set before any method runs.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ChallengeManager : IChallengeManager 
	{
		/// <summary>
		/// Pending challenges in the order they were added, with NextChallenge exposing the head.
		/// AddChallenge keeps the ids unique.
		/// </summary>
		private List<IChallenge> challenges;
		private IChallenge lastConfirmedChallenge;

		public ChallengeManager ()
		{
			challenges = new List<IChallenge>();
		}

		public IChallenge LastConfirmedChallenge
		{
			get
			{
				return lastConfirmedChallenge;
			}
		}

		public IChallenge NextChallenge
		{
			get
			{
				if (challenges.Count > 0) 
				{
					return challenges[0];
				}
				return null;
			}
		}

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set;}

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public IChallengeValidator challengeValidator  { get; set; }
		
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		public void StartChallengeProcess(IPlayer playerToChallenge) {
			dispatcher.Dispatch (ChallengeEvents.START_CHALLENGE_PLAYER, playerToChallenge);
		}
		
		/// <summary>
		/// Rejects every pending challenge as the user before queuing the new one. Any exception
		/// from that step is swallowed, so the new challenge is still sent.
		/// </summary>
		public void ChallengePlayer (IPlayer playerToChallenge, IVenue venue)
		{
			IChallenge challenge = new ChallengeDefault (session.Player, playerToChallenge, venue, appConfig.DefaultChallengeConfiguration);
			try {
				RejectAllChallengeByUser ();
			} catch { 
			}
			ConfirmChallenge (challenge);
		}

		public IChallenge ChallengeCustom (List<IPlayer> playersToChallenge, IVenue venue, MatchConfiguration matchConfiguration, bool allowReplacePlayers)
		{
			IChallenge challenge = new ChallengeCustom (playersToChallenge, venue, matchConfiguration, allowReplacePlayers);
			// Returns null, with nothing queued or dispatched, when the session player is not in
			// the list. Contains uses the players' equality, not IsMe as ChallengeRematch does.
			if (!playersToChallenge.Contains (session.Player)) {
				return null;
			}
			ConfirmChallenge (challenge);
			return challenge;
		}

		public IChallenge ChallengeRematch (IMatch match)
		{
			IChallenge challenge = new ChallengeRematch (match);
			// The rematch id is the match id, so a repeated rematch of one match is not queued
			// twice. CHALLENGE_PLAYER is still dispatched each time.
			if (!match.Players.Exists (gamePlayer => session.Player.IsMe (gamePlayer))) 
			{
				return null;
			}
			ConfirmChallenge (challenge);
			return challenge;
		}

		public void ReceiveChallenge(IChallenge challenge)
		{
			// An id that is already pending is ignored without an event, so a repeated challenge
			// does not notify twice.
			if (IsChallengePending (challenge))
			{
				return;
			}
			AddChallenge(challenge);
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_RECEIVED, challenge);
		}
		
		public void ConfirmChallengeByUser(string challengeId)
		{
			// Only signals the user's choice; the challenge stays pending until
			// ConfirmChallengeByServer removes it. An unknown id dispatches null.
			IChallenge currentChallenge = challenges.Find(delegate(IChallenge challengeNode) {return challengeNode.Id.Equals(challengeId);});
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_CONFIRM_BY_SESSION_PLAYER, currentChallenge);
		}


		public void ConfirmChallengeByServer(string challengeId)
		{
			IChallenge currentChallenge = challenges.Find(delegate(IChallenge challengeNode) {return challengeNode.Id.Equals(challengeId);});

			if (currentChallenge == null) 
			{
				return;
			}

			lastConfirmedChallenge = currentChallenge;
			challenges.Remove(currentChallenge);
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_CONFIRM, currentChallenge);

			// FindAll returns a new list, so RejectChallengeByServer can remove from challenges
			// during the loop. Each remaining challenge is rejected with GENERIC and raises
			// CHALLENGE_REJECTED.
			List<IChallenge> challengesToBeAutoReject = challenges.FindAll(delegate(IChallenge challengeNode) {return !challengeNode.Id.Equals(challengeId);});
			challengesToBeAutoReject.ForEach (challengeNode => RejectChallengeByServer(challengeNode.Id, new ChallengeRejectReason (ChallengeRejectType.GENERIC)));
		}
		
		public void RejectChallengeByUser(string challengeId)
		{
			IChallenge currentChallenge = challenges.Find(delegate(IChallenge challengeNode) {return challengeNode.Id.Equals(challengeId);});
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_REJECTED_BY_USER, currentChallenge);
			// Also removes the challenge and dispatches CHALLENGE_REJECTED with PLAYER_REJECT, so
			// listeners get two events per user rejection.
			RejectChallengeByServer(challengeId, new ChallengeRejectReason(ChallengeRejectType.PLAYER_REJECT));
		}

		public void RejectAllChallengeByUser()
		{
			// Ids are copied first because each rejection removes from challenges, which must not
			// change while List.ForEach walks it.
			List<string> ids = new List<string>();
			challenges.ForEach(challenge => ids.Add(challenge.Id));
			ids.ForEach(id => RejectChallengeByUser(id));
		}

		public void RejectChallengeByServer(string challengeId, ChallengeRejectReason rejectReason)
		{
			// With an unknown id, Remove(null) removes nothing and the event carries a null
			// challenge.
			IChallenge currentChallenge = challenges.Find(delegate(IChallenge challengeNode) {return challengeNode.Id.Equals(challengeId);});
			challenges.Remove(currentChallenge);
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_REJECTED, new ChallengeRejectEvent(currentChallenge, rejectReason));
		}

		public void ClearAllChallenges()
		{
			// Drops all pending challenges without any event; lastConfirmedChallenge is kept.
			challenges.Clear ();
		}

		private void ConfirmChallenge(IChallenge challenge)
		{
			AddChallenge (challenge);
			dispatcher.Dispatch(ChallengeEvents.CHALLENGE_PLAYER, challenge);
		}

		private bool ValidateChallenge(IChallenge challenge)
		{
			return challengeValidator.Validate(challenge);
		}

		private void AddChallenge(IChallenge challenge)
		{
			if (challenges.Exists (challengeNode => challengeNode.Id == challenge.Id)) 
			{
				return;
			}

			challenges.Add (challenge);
		}

		private bool ArePendingChallenges()
		{
			return ( challenges.Count == 0 ? false : true);
		}
		
		private bool IsChallengePending(IChallenge challenge)
		{
			return challenges.Exists(challengeNode => challengeNode.Id.Equals(challenge.Id));
		}
		
	}
}
