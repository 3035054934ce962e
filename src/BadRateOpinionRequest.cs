/*
 * Wraps one reason string that SendBadRateOpinion serializes and sends.
 */
namespace CoreNS
{
	public class BadRateOpinionRequest
	{
		public BadRateOpinionRequest (string reason)
		{
			this.reason = reason;
		}
		[SfsConvert("A")]
		public string reason {
			get;
			set;
		}
	}
}
