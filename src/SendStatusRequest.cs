/*
 * Carries the resynchronized username, tagged with the SfsConvert key "s".
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class SendStatusRequest
	{
		[SfsConvert("s")]
		public string resyncronizedUsername { get; set; }
	}
}
