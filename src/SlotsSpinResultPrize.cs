/*
 * Describes one prize entry of a spin: a line number, the base winnings and a prize code string.
 * The Symbol and Repetitions properties read that code. A code names a symbol kind followed by a
 * count, so SYMBOL_n_k means symbol n repeated k times, and WILD_k, SCATTER_k and BONUS_k follow
 * the same pattern. JACKPOT carries no count suffix. Symbol returns a SlotsSymbol built from the
 * matching server name, which the SlotsSymbol constructor turns into a numeric name; Repetitions
 * returns the count.
 */
namespace CoreNS
{
	public class SlotsSpinResultPrize
	{
		/// <summary>
		/// For every code except NONE and JACKPOT, the suffix after the last underscore is the
		/// count that Repetitions returns. NONE is recognized only by Symbol, and Repetitions gives
		/// JACKPOT a count of 1.
		/// </summary>
		const string NONE = "NONE";
		const string SYMBOL_1_3 = "SYMBOL_1_3";
		const string SYMBOL_1_4 = "SYMBOL_1_4";
		const string SYMBOL_1_5 = "SYMBOL_1_5";
		const string SYMBOL_2_3 = "SYMBOL_2_3";
		const string SYMBOL_2_4 = "SYMBOL_2_4";
		const string SYMBOL_2_5 = "SYMBOL_2_5";
		const string SYMBOL_3_3 = "SYMBOL_3_3";
		const string SYMBOL_3_4 = "SYMBOL_3_4";
		const string SYMBOL_3_5 = "SYMBOL_3_5";
		const string SYMBOL_4_3 = "SYMBOL_4_3";
		const string SYMBOL_4_4 = "SYMBOL_4_4";
		const string SYMBOL_4_5 = "SYMBOL_4_5";
		const string SYMBOL_5_3 = "SYMBOL_5_3";
		const string SYMBOL_5_4 = "SYMBOL_5_4";
		const string SYMBOL_5_5 = "SYMBOL_5_5";
		const string SYMBOL_6_3 = "SYMBOL_6_3";
		const string SYMBOL_6_4 = "SYMBOL_6_4";
		const string SYMBOL_6_5 = "SYMBOL_6_5";
		const string SYMBOL_7_3 = "SYMBOL_7_3";
		const string SYMBOL_7_4 = "SYMBOL_7_4";
		const string SYMBOL_7_5 = "SYMBOL_7_5";
		const string SYMBOL_8_3 = "SYMBOL_8_3";
		const string SYMBOL_8_4 = "SYMBOL_8_4";
		const string SYMBOL_8_5 = "SYMBOL_8_5";
		const string WILD_2 = "WILD_2";
		const string WILD_3 = "WILD_3";
		const string WILD_4 = "WILD_4";
		const string WILD_5 = "WILD_5";
		const string SCATTER_3 = "SCATTER_3";
		const string SCATTER_4 = "SCATTER_4";
		const string SCATTER_5 = "SCATTER_5";
		const string JACKPOT = "JACKPOT";
		const string BONUS_1 = "BONUS_1";
		const string BONUS_2 = "BONUS_2";

		public int line { get; set; }
		public int baseWinnings { get; set; }
		/// <summary>
		/// Compared against the constants above by exact, case-sensitive match.
		/// </summary>
		public string prize { get; set; }

		/// <summary>
		/// Tests every code in turn without stopping early; the codes are distinct, so at most one
		/// branch matches. For example, SYMBOL_3_4 yields SERVER_SYMBOL_3, which the SlotsSymbol
		/// constructor turns into "3".
		/// </summary>
		public SlotsSymbol Symbol {
			get {
				// A null or unrecognized code leaves this default in place.
				string symbol = string.Empty;
				if (prize == NONE) {
					// "0" passes through the SlotsSymbol conversion unchanged, so the resulting
					// symbol's Number is 0.
					symbol = "0";
				}
				if (prize == SYMBOL_1_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_1;
				}
				if (prize == SYMBOL_1_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_1;
				}
				if (prize == SYMBOL_1_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_1;
				}
				if (prize == SYMBOL_2_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_2;
				}
				if (prize == SYMBOL_2_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_2;
				}
				if (prize == SYMBOL_2_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_2;
				}
				if (prize == SYMBOL_3_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_3;
				}
				if (prize == SYMBOL_3_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_3;
				}
				if (prize == SYMBOL_3_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_3;
				}
				if (prize == SYMBOL_4_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_4;
				}
				if (prize == SYMBOL_4_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_4;
				}
				if (prize == SYMBOL_4_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_4;
				}
				if (prize == SYMBOL_5_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_5;
				}
				if (prize == SYMBOL_5_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_5;
				}
				if (prize == SYMBOL_5_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_5;
				}
				if (prize == SYMBOL_6_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_6;
				}
				if (prize == SYMBOL_6_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_6;
				}
				if (prize == SYMBOL_6_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_6;
				}
				if (prize == SYMBOL_7_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_7;
				}
				if (prize == SYMBOL_7_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_7;
				}
				if (prize == SYMBOL_7_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_7;
				}
				if (prize == SYMBOL_8_3) {
					symbol = SlotsSymbol.SERVER_SYMBOL_8;
				}
				if (prize == SYMBOL_8_4) {
					symbol = SlotsSymbol.SERVER_SYMBOL_8;
				}
				if (prize == SYMBOL_8_5) {
					symbol = SlotsSymbol.SERVER_SYMBOL_8;
				}
				// Wild codes start at a count of two, while symbol and scatter codes start at
				// three.
				if (prize == WILD_2) {
					symbol = SlotsSymbol.SERVER_WILD;
				}
				if (prize == WILD_3) {
					symbol = SlotsSymbol.SERVER_WILD;
				}
				if (prize == WILD_4) {
					symbol = SlotsSymbol.SERVER_WILD;
				}
				if (prize == WILD_5) {
					symbol = SlotsSymbol.SERVER_WILD;
				}
				if (prize == SCATTER_3) {
					symbol = SlotsSymbol.SERVER_SCATTER;
				}
				if (prize == SCATTER_4) {
					symbol = SlotsSymbol.SERVER_SCATTER;
				}
				if (prize == SCATTER_5) {
					symbol = SlotsSymbol.SERVER_SCATTER;
				}
				// The constructor turns SERVER_JACKPOT into SlotsSymbol.JACKPOT.
				if (prize == JACKPOT) {
					symbol = SlotsSymbol.SERVER_JACKPOT;
				}
				// Both bonus codes map to the same symbol and differ only in Repetitions.
				if (prize == BONUS_1) {
					symbol = SlotsSymbol.SERVER_BONUS;
				}
				if (prize == BONUS_2) {
					symbol = SlotsSymbol.SERVER_BONUS;
				}
				return new SlotsSymbol(symbol);
			}
		}

		/// <summary>
		/// Returns at the first match. For example, SCATTER_4 gives 4, BONUS_2 gives 2 and JACKPOT
		/// gives 1.
		/// </summary>
		public int Repetitions {
			get {
				if (prize == SYMBOL_1_3) {
					return 3;
				}
				if (prize == SYMBOL_1_4) {
					return 4;
				}
				if (prize == SYMBOL_1_5) {
					return 5;
				}
				if (prize == SYMBOL_2_3) {
					return 3;
				}
				if (prize == SYMBOL_2_4) {
					return 4;
				}
				if (prize == SYMBOL_2_5) {
					return 5;
				}
				if (prize == SYMBOL_3_3) {
					return 3;
				}
				if (prize == SYMBOL_3_4) {
					return 4;
				}
				if (prize == SYMBOL_3_5) {
					return 5;
				}
				if (prize == SYMBOL_4_3) {
					return 3;
				}
				if (prize == SYMBOL_4_4) {
					return 4;
				}
				if (prize == SYMBOL_4_5) {
					return 5;
				}
				if (prize == SYMBOL_5_3) {
					return 3;
				}
				if (prize == SYMBOL_5_4) {
					return 4;
				}
				if (prize == SYMBOL_5_5) {
					return 5;
				}
				if (prize == SYMBOL_6_3) {
					return 3;
				}
				if (prize == SYMBOL_6_4) {
					return 4;
				}
				if (prize == SYMBOL_6_5) {
					return 5;
				}
				if (prize == SYMBOL_7_3) {
					return 3;
				}
				if (prize == SYMBOL_7_4) {
					return 4;
				}
				if (prize == SYMBOL_7_5) {
					return 5;
				}
				if (prize == SYMBOL_8_3) {
					return 3;
				}
				if (prize == SYMBOL_8_4) {
					return 4;
				}
				if (prize == SYMBOL_8_5) {
					return 5;
				}
				if (prize == WILD_2) {
					return 2;
				}
				if (prize == WILD_3) {
					return 3;
				}
				if (prize == WILD_4) {
					return 4;
				}
				if (prize == WILD_5) {
					return 5;
				}
				if (prize == SCATTER_3) {
					return 3;
				}
				if (prize == SCATTER_4) {
					return 4;
				}
				if (prize == SCATTER_5) {
					return 5;
				}
				if (prize == JACKPOT) {
					return 1;
				}
				if (prize == BONUS_1) {
					return 1;
				}
				if (prize == BONUS_2) {
					return 2;
				}
				// NONE, null and unrecognized codes all give 0.
				return 0;
			}
		}
	}
}
