/*
 * Drives challenges between players. The user starts or sends them, incoming ones arrive through
 * ReceiveChallenge, and each one is then confirmed or rejected, either by the server or by the
 * user, by challenge id.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IChallengeManager  {
		IChallenge LastConfirmedChallenge {get;}
		IChallenge NextChallenge {get;}
		void StartChallengeProcess(IPlayer playerToChallenge);
		void ChallengePlayer (IPlayer playerToChallenge,IVenue venue);
		/// <summary>
		/// Unlike ChallengePlayer, this returns the created IChallenge.
		/// </summary>
		IChallenge ChallengeCustom(List<IPlayer> playersToChallenge,IVenue venue,MatchConfiguration matchConfiguration,bool allowReplacePlayers);
		IChallenge ChallengeRematch(IMatch match);
		void ReceiveChallenge(IChallenge challenge);
		void RejectChallengeByServer(string challengeId,ChallengeRejectReason rejectReason);
		void ConfirmChallengeByServer (string challengeId);
		void RejectChallengeByUser(string challengeId);
		void RejectAllChallengeByUser ();
		void ConfirmChallengeByUser(string challengeId);
		void ClearAllChallenges();
	}
}
