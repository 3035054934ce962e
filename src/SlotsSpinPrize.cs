/*
 * Collects one spin's prizes: line prizes keyed by line number, plus a scatter prize and a bonus
 * prize. WinJackpot clears the line prizes and makes every line query return nothing, so a jackpot
 * replaces all line wins.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class SlotsSpinPrize
	{
		public bool HasJackpot { get; private set; }
		public SlotsScatterPrize ScatterPrize { get; private set; }
		public SlotsBonusPrize BonusPrize { get; private set; }
		
		private Dictionary <int, SlotsLinePrize> linePrizes;
		
		public SlotsSpinPrize()
		{
			linePrizes = new Dictionary<int, SlotsLinePrize>();
			ScatterPrize = new SlotsScatterPrize(0, 0);
			BonusPrize = new SlotsBonusPrize (0);
			HasJackpot = false;
		}
		
		public void AddLinePrize(SlotsLinePrize linePrize, int lineNumber)
		{
			// Adding the same line number twice throws ArgumentException.
			linePrizes.Add(lineNumber, linePrize);
		}
		
		public SlotsLinePrize LinePrize(int lineNumber)
		{
			// Returns null for a line without a prize, or for any line once the jackpot is won.
			if(HasJackpot || !linePrizes.ContainsKey(lineNumber))
			{
				return null;
			}
			return linePrizes[lineNumber];
		}
		
		public List<int> LinesWithPrizes()
		{
			if(HasJackpot)
			{
				return new List<int>();
			}
			// Returns a new list, so changing it does not affect the stored prizes.
			return new List<int>(linePrizes.Keys);
		}
		
		public void UpdateScatter(SlotsScatterPrize scatterPrize)
		{
			ScatterPrize = scatterPrize;
		}
		
		public void UpdateBonus(SlotsBonusPrize bonusPrize)
		{
			BonusPrize = bonusPrize;
		}
		
		public void WinJackpot()
		{
			HasJackpot = true;
			linePrizes.Clear ();
		}
	}
}
