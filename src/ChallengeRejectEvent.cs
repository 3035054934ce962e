/*
 * Pairs a challenge with the reason it was rejected and is the payload of CHALLENGE_REJECTED. The
 * challenge is null when the rejected id was not pending.
 */
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ChallengeRejectEvent
	{
		private IChallenge challenge;
		private ChallengeRejectReason rejectReason;

		public ChallengeRejectEvent(IChallenge challenge, ChallengeRejectReason rejectReason)
		{
			this.challenge = challenge;
			this.rejectReason = rejectReason;
		}

		public IChallenge Challenge 
		{ 
			get 
			{ 
				return this.challenge; 
			}
		}

		public ChallengeRejectReason RejectReason 
		{
			get 
			{ 
				return this.rejectReason; 
			}
		}
	} 
}
