/*
 * Holds a mutable score with an empty zone and zero amount by default.
 */
namespace CoreNS
{
	public class ScoreDto
	{
		public string zoneAlias { get; set; }

		public long amount { get; set; }

		public ScoreDto()
		{
			zoneAlias = string.Empty;
			amount = 0L;
		}
	}
}
