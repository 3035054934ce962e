/*
 * Carries one spin's outcome: five reel columns and the prize, bonus, jackpot, score and free-coin
 * values, all filled through public setters. The helpers read symbols by column and row.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SlotsSpinResult
	{
		public List<SlotsSymbol> column1 { get; set; }
		public List<SlotsSymbol> column2 { get; set; }
		public List<SlotsSymbol> column3 { get; set; }
		public List<SlotsSymbol> column4 { get; set; }
		public List<SlotsSymbol> column5 { get; set; }
		public Coin betPrize { get; set; }
		public int betPerline { get; set; }
		public int bonus { get; set; }
		public float bonusMultiplier { get; set; }
		public int jackpot { get; set; }
		public int lines { get; set; }
		public Int64 scoreEarned { get; set; }
		public int freeCoins { get; set; }
		public SlotsSpinResultPrize prizes { get; set; }
		public SlotsSpinPrize slotsSpinPrize { get; set; }

		public SlotsSpinResult()
		{
		}

		public SlotsSymbol FindSymbol (int columnIndex, int cellIndex)
		{
			// Throws when cellIndex lies outside the chosen column.
			return FindColumnSymbols(columnIndex) [cellIndex];
		}

		/// <summary>
		/// Takes only the first three symbols of each column, giving 15 cells in column order;
		/// extra symbols are ignored, and a column with fewer than three throws ArgumentException.
		/// </summary>
		public List<SlotsSymbol> AllSymbols ()
		{
			List<SlotsSymbol> all = new List<SlotsSymbol> ();
			all.AddRange (column1.GetRange (0, 3));
			all.AddRange (column2.GetRange (0, 3));
			all.AddRange (column3.GetRange (0, 3));
			all.AddRange (column4.GetRange (0, 3));
			all.AddRange (column5.GetRange (0, 3));
			return all;
		}

		/// <summary>
		/// Lowercase name, so this does not override Object.ToString.
		/// </summary>
		public string toString ()
		{
			Serializer serializer = new Serializer ();
			return serializer.Serialize (this);
		}

		List<SlotsSymbol> FindColumnSymbols (int columnIndex)
		{
			// Indexes 0 to 3 map to column1 to column4; every other value, including negatives and
			// numbers above 4, returns column5.
			if (columnIndex == 0) {
				return column1;
			}
			if (columnIndex == 1) {
				return column2;
			}
			if (columnIndex == 2) {
				return column3;
			}
			if (columnIndex == 3) {
				return column4;
			}
			return column5;
		}
	}
}
