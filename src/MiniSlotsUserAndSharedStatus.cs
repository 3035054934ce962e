/*
 * Holds the jackpot, the bonus and red-bonus values with their multipliers, and free spins as a
 * serialized string. Each property carries an SfsConvert key, A to F, used when the status command
 * deserializes the server object.
 */
namespace CoreNS
{
	public class MiniSlotsUserAndSharedStatus
	{
		public MiniSlotsUserAndSharedStatus()
		{
		}

		[SfsConvert("A")]
		public float Jackpot
		{
			get;
			set;
		}

		[SfsConvert("B")]
		public int Bonus
		{
			get;
			set;
		}

		[SfsConvert("C")]
		public float Multiplier
		{
			get;
			set;
		}

		[SfsConvert("D")]
		public int RedBonus
		{
			get;
			set;
		}

		[SfsConvert("E")]
		public float RedMultiplier
		{
			get;
			set;
		}

		[SfsConvert("F")]
		public string SerializedFreeSpins
		{
			get;
			set;
		}
	}
}
