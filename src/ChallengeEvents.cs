
/*
 * Names the event keys used in the challenge flow. Each value equals its constant's name, so the
 * keys are distinct. ChallengeManager dispatches seven of them, each with the challenge or a
 * reject event as payload.
 */
namespace CoreNS
{
	public class ChallengeEvents
	{
		public const string START_CHALLENGE_PLAYER = "START_CHALLENGE_PLAYER";
		public const string START_CUSTOM_CHALLENGE_PLAYER = "START_CUSTOM_CHALLENGE_PLAYER";
		public const string CHALLENGE_PLAYER = "CHALLENGE_PLAYER";
		/// <summary>
		/// ReceiveChallenge sends this only for a challenge id that is not already pending.
		/// </summary>
		public const string CHALLENGE_RECEIVED = "CHALLENGE_RECEIVED";
		/// <summary>
		/// Its payload is a ChallengeRejectEvent that pairs the challenge with a reason, not the
		/// bare challenge.
		/// </summary>
		public const string CHALLENGE_REJECTED = "CHALLENGE_REJECTED";
		public const string CHALLENGE_CONFIRM = "CHALLENGE_CONFIRM";
		public const string CHALLENGE_REJECTED_BY_USER = "CHALLENGE_REJECTED_BY_USER";
		public const string CHALLENGE_AUTO_REJECTED_BY_USER = "CHALLENGE_AUTO_REJECTED_BY_USER";
		public const string CHALLENGE_CONFIRM_BY_SESSION_PLAYER = "CHALLENGE_CONFIRM_BY_SESSION_PLAYER";
		public const string ERROR_ON_CHALLENGE_PLAYER = "ERROR_ON_CHALLENGE_PLAYER";
		public const string CHALLENGE_PLAYER_REJECTS = "CHALLENGE_PLAYER_REJECTS";
		public const string USER_ACCEPTS_CHALLENGE = "USER_ACCEPTS_CHALLENGE";
		public const string USER_NOT_ACCEPT_REMATCH = "USER_NOT_ACCEPT_REMATCH";
	}

}
