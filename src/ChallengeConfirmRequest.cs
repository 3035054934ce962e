/*
 * Keeps only the challenge's Id, which RequestChallengeConfirm serializes and sends.
 */
namespace CoreNS
{
	public class ChallengeConfirmRequest
	{
		public ChallengeConfirmRequest (IChallenge challenge)
		{
			this.id = challenge.Id;
		}
		
		[SfsConvert("a")]
		public string id {get; set;}
	}
}
