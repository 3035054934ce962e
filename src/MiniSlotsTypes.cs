/*
 * Declares the string codes for mini-slot outcomes. PrizeTypesMiniSlots covers the full prize set,
 * including free-spin variants, bonus and red bonus, while SymbolTypesMiniSlots covers only reel
 * symbols and jackpot. Every value equals its constant name.
 */
namespace CoreNS
{
	public class PrizeTypesMiniSlots
	{
		public const string NONE = "NONE";
		public const string SIMPLE = "SIMPLE";
		public const string DOUBLE = "DOUBLE";
		public const string SYMBOL_1 = "SYMBOL_1";
		public const string SYMBOL_2 = "SYMBOL_2";
		public const string SYMBOL_3 = "SYMBOL_3";
		public const string SYMBOL_4 = "SYMBOL_4";
		public const string SYMBOL_5 = "SYMBOL_5";
		public const string SYMBOL_6 = "SYMBOL_6";
		public const string SYMBOL_7 = "SYMBOL_7";
		public const string JACKPOT = "JACKPOT";
		public const string FREE_SPIN_NONE = "FREE_SPIN_NONE";
		public const string FREE_SPIN_SIMPLE = "FREE_SPIN_SIMPLE";
		public const string FREE_SPIN_DOUBLE = "FREE_SPIN_DOUBLE";
		public const string FREE_SPIN = "FREE_SPIN";
		public const string BONUS = "BONUS";
		public const string RED_BONUS = "RED_BONUS";

		public PrizeTypesMiniSlots()
		{
		}
	}

	/// <summary>
	/// All nine constants here also appear in PrizeTypesMiniSlots with identical values, so a
	/// symbol code compares equal to the matching prize code; for example,
	/// SymbolTypesMiniSlots.JACKPOT == PrizeTypesMiniSlots.JACKPOT.
	/// </summary>
	public class SymbolTypesMiniSlots
	{
		public const string NONE = "NONE";
		public const string SYMBOL_1 = "SYMBOL_1";
		public const string SYMBOL_2 = "SYMBOL_2";
		public const string SYMBOL_3 = "SYMBOL_3";
		public const string SYMBOL_4 = "SYMBOL_4";
		public const string SYMBOL_5 = "SYMBOL_5";
		public const string SYMBOL_6 = "SYMBOL_6";
		public const string SYMBOL_7 = "SYMBOL_7";
		public const string JACKPOT = "JACKPOT";

		public SymbolTypesMiniSlots()
		{
		}
	}
}
