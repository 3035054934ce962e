/*
 * Sends the base challenge payload plus the rematch's match id, under key g after the base class's
 * keys a to f.
 */
namespace CoreNS
{
	public class ChallengeRematchRequest : ChallengePlayerRequest
	{
		public ChallengeRematchRequest (ChallengeRematch challenge) : base (challenge)
		{
			this.matchId = challenge.MatchId;
		}
		
		[SfsConvert("g")]
		public string matchId {get; set;}
	}
}
