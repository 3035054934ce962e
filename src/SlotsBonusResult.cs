/*
 * Holds a bonus exchange outcome: the awarded coins and the list of all prize values received.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class SlotsBonusResult 
	{
		public SlotsBonusResult(Coin bonusPrize, List<int> allPrizes){
			BonusPrize = bonusPrize;
			AllPrizes = allPrizes;
		}
	
		public Coin BonusPrize{ get; private set;}

		public List<int> AllPrizes{ get; private set;}

	}
}
