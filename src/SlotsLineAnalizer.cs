/*
 * Scores the symbols of a spin. Analize counts the matching run at the start of one payline and
 * looks up its multiplier. AnalizeScater and AnalizeBonus count scatter and bonus symbols across
 * the 15 visible cells that SlotsSpinResult.AllSymbols returns.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SlotsLineAnalizer
	{
		public SlotsLineAnalizer ()
		{
		}

		/// <summary>
		/// Each symbol is compared with its neighbour, not with the first symbol; a wild always
		/// extends the run. [3,3,12,5] gives 3 repetitions, while [3,12,3] and [12,4,4] stop early
		/// at 2 and 1. An empty line throws.
		/// </summary>
		public SlotsLinePrize Analize (List<SlotsSymbol> line)
		{
			SlotsSymbol first = line [0];
			int reps = 1;
			bool continueIfEquals = true;
			for (int i = 1; i < line.Count; i++) {
				// After the first mismatch the remaining iterations do nothing.
				if(!continueIfEquals){
					continue;
				}
				SlotsSymbol previous = line [i - 1];
				SlotsSymbol current = line [i];
				if (previous.Equals (current) || current.IsWild ()) {
					reps = reps + 1;
				} else {
					continueIfEquals = false;
				}
			}
			int mult = CalculateMultiplier (first, reps);
			return new SlotsLinePrize (first, reps, mult, 0);
		}

		public SlotsScatterPrize AnalizeScater (SlotsSpinResult result)
		{
			List<SlotsSymbol> allSymbols = result.AllSymbols ();
			int scatterReps = allSymbols.FindAll (delegate (SlotsSymbol symbol) {
				return symbol.IsScatter ();
			}).Count;
			int multiplier = CalculateScatterMultiplier (scatterReps);
			return new SlotsScatterPrize (scatterReps, multiplier);
		}

		public SlotsBonusPrize AnalizeBonus (SlotsSpinResult result)
		{
			List<SlotsSymbol> allSymbols = result.AllSymbols ();
			int reps = allSymbols.FindAll (delegate (SlotsSymbol symbol) {
				return symbol.IsBonus ();
			}).Count;
			return new SlotsBonusPrize (reps);
		}

		/// <summary>
		/// Below 3 repetitions only a wild pays 10. Otherwise the row is Number-1 and the column is
		/// repetitions-3; for example, symbol 4 with 5 repetitions reads row 3, column 2, giving
		/// 100. More than 5 repetitions, or a Number outside 1 to 12, throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int CalculateMultiplier (SlotsSymbol symbol, int repetitions)
		{
			if (repetitions < 3) {
				return symbol.IsWild () ? 10 : 0;
			}
			int repsIndex = repetitions - 3;
			int nodeIndex = symbol.Number - 1;
			List<List<int>> multipliersTable = new List<List<int>>();
			multipliersTable.Add(new List<int>{ 1, 2, 10 });
			multipliersTable.Add(new List<int>{ 2, 5, 25 });
			multipliersTable.Add(new List<int>{ 5, 10, 50 });
			multipliersTable.Add(new List<int>{ 10, 25, 100 });
			multipliersTable.Add(new List<int>{ 20, 50, 200 });
			multipliersTable.Add(new List<int>{ 25, 100, 300 });
			multipliersTable.Add(new List<int>{ 40, 125, 500 });
			multipliersTable.Add(new List<int>{ 50, 250, 1000 });
			multipliersTable.Add(new List<int>{ 0, 0, 0 });
			multipliersTable.Add(new List<int>{ 0, 0, 0 });
			multipliersTable.Add(new List<int>{ 10, 25, 100 });
			multipliersTable.Add(new List<int>{ 100, 1000, 10000 });
			return multipliersTable [nodeIndex] [repsIndex];
		}

		/// <summary>
		/// Exactly 3, 4 or 5 scatters pay; any other count, including 6 or more, gives 0.
		/// </summary>
		public int CalculateScatterMultiplier (int repetitions)
		{
			if (repetitions == 3) {
				return 10;
			}
			if (repetitions == 4) {
				return 20;
			}
			if (repetitions == 5) {
				return 50;
			}
			return 0;
		}
	}
}
