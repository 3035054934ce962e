/*
 * Holds one spin outcome: a type code, jackpot, bonus and red bonus with their multipliers, and
 * free spins as a string. Each property has the SfsConvert key used when the spin response command
 * deserializes it. For free spins, the in-memory manager fills only type and jacktpot.
 */
namespace CoreNS
{
	public class MiniSpinResult 
	{
		public MiniSpinResult() 
		{
		}

		[SfsConvert("r")]
		public string type 
		{ 
			get; 
			set;
		}

		[SfsConvert("j")]
		public float jacktpot 
		{ 
			get; 
			set; 
		}

		[SfsConvert("b")]
		public int bonus 
		{ 
			get; 
			set;
		}

		[SfsConvert("m")]
		public float multiplier 
		{ 
			get;
			set;
		}


		[SfsConvert("rb")]
		public int redBonus 
		{ 
			get;
			set;
		}

		[SfsConvert("rm")]
		public float redMultiplier 
		{ 
			get;
			set;
		}

		[SfsConvert("sf")]
		public string serializedFreeSpins 
		{ 
			get;
			set;
		}
	}
}
