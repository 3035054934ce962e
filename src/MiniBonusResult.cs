/*
 * Carries a bonus index and a multiplier, each tagged with an SfsConvert key for reading it from a
 * server object.
 */
namespace CoreNS
{
	public class MiniBonusResult
	{
		public MiniBonusResult() 
		{
		}
		
		[SfsConvert("A")]
		public int bonus
		{
			get;
			set;
		}

		[SfsConvert("B")]
		public float multiplier
		{
			get;
			set;
		}
	}
}
