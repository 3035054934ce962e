/*
 * Represents a reel symbol by its name. Server names such as SYMBOL_3 or WILD are converted to
 * numeric strings on construction, so symbols from either source compare equal. The special kinds
 * use fixed numeric names, and equality and hashing depend on the name alone.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class SlotsSymbol
	{
		/// <summary>
		/// Names 1 to 8 are plain symbols. For every symbol, Number-1 selects the multiplier row in
		/// SlotsLineAnalizer.
		/// </summary>
		public const string JACKPOT = "9";
		public const string BONUS = "10";
		public const string SCATTER = "11";
		public const string WILD = "12";
		
		/// <summary>
		/// Server-side names; the constructor converts each one to the matching numeric name.
		/// </summary>
		public const string SERVER_SYMBOL_1 = "SYMBOL_1";
		public const string SERVER_SYMBOL_2 = "SYMBOL_2";
		public const string SERVER_SYMBOL_3 = "SYMBOL_3";
		public const string SERVER_SYMBOL_4 = "SYMBOL_4";
		public const string SERVER_SYMBOL_5 = "SYMBOL_5";
		public const string SERVER_SYMBOL_6 = "SYMBOL_6";
		public const string SERVER_SYMBOL_7 = "SYMBOL_7";
		public const string SERVER_SYMBOL_8 = "SYMBOL_8";
		public const string SERVER_SCATTER = "SCATTER";
		public const string SERVER_BONUS = "BONUS";
		public const string SERVER_WILD = "WILD";
		public const string SERVER_JACKPOT = "JACKPOT";

		public string Name{ get; private set;}

		/// <summary>
		/// Parses Name; the catch repeats the same conversion, so a non-numeric name still throws
		/// FormatException, while a null name gives 0.
		/// </summary>
		public int Number {
			get {
				try {
					return Convert.ToInt32 (Name);
				} catch {
					return Convert.ToInt32 (Name);
				}
			}
		}

		public SlotsSymbol (string name)
		{
			// Conversion happens before storing, so Name never holds a recognized server name.
			name = convertServerSymbolToValidSymbol (name);
			Name = name;
		}

		/// <summary>
		/// Chooses one of the 12 names uniformly: r.Next(12) returns an index from 0 to 11.
		/// </summary>
		public static SlotsSymbol Random ()
		{
			Random r = new Random((int)DateTime.Now.Ticks);
			List<string> symbols = new List<string> ();
			symbols.Add ("1");
			symbols.Add ("2");
			symbols.Add ("3");
			symbols.Add ("4");
			symbols.Add ("5");
			symbols.Add ("6");
			symbols.Add ("7");
			symbols.Add ("8");
			symbols.Add ("9");
			symbols.Add ("10");
			symbols.Add ("11");
			symbols.Add ("12");
			int number = r.Next(12);
			return new SlotsSymbol (symbols [number]);
		}

		public bool IsWild ()
		{
			return Name == WILD;
		}

		public bool IsJackpot ()
		{
			return Name == JACKPOT;
		}

		public bool IsScatter ()
		{
			return Name == SCATTER;
		}

		public bool IsBonus ()
		{
			return Name == BONUS;
		}

		/// <summary>
		/// Null gives false, the same reference gives true and a different runtime type gives
		/// false; everything else is compared by name.
		/// </summary>
		public override bool Equals (object obj)
		{
			if (ReferenceEquals (null, obj))
				return false;
			if (ReferenceEquals (this, obj))
				return true;
			if (obj.GetType () != GetType ())
				return false;
			return Equals ((SlotsSymbol)obj);
		}

		/// <summary>
		/// Kept consistent with Equals: symbols with the same name hash alike, and a null name
		/// hashes to 0.
		/// </summary>
		public override int GetHashCode ()
		{
			return Name == null ? 0 : Name.GetHashCode ();
		}

		bool Equals (SlotsSymbol other)
		{
			// An ordinal comparison; two null names count as equal.
			return string.Equals (Name, other.Name);
		}

		/// <summary>
		/// Unrecognized names pass through unchanged, so "SCATTER" becomes "11" while "7" stays
		/// "7".
		/// </summary>
		string convertServerSymbolToValidSymbol (string serverSymbol)
		{
			if (serverSymbol == SERVER_SYMBOL_1) {
				return "1";
			}
			if (serverSymbol == SERVER_SYMBOL_2) {
				return "2";
			}
			if (serverSymbol == SERVER_SYMBOL_3) {
				return "3";
			}
			if (serverSymbol == SERVER_SYMBOL_4) {
				return "4";
			}
			if (serverSymbol == SERVER_SYMBOL_5) {
				return "5";
			}
			if (serverSymbol == SERVER_SYMBOL_6) {
				return "6";
			}
			if (serverSymbol == SERVER_SYMBOL_7) {
				return "7";
			}
			if (serverSymbol == SERVER_SYMBOL_8) {
				return "8";
			}
			if (serverSymbol == SERVER_SCATTER) {
				return SCATTER;
			}
			if (serverSymbol == SERVER_BONUS) {
				return BONUS;
			}
			if (serverSymbol == SERVER_WILD) {
				return WILD;
			}
			if (serverSymbol == SERVER_JACKPOT) {
				return JACKPOT;
			}
			return serverSymbol;
		}
	}
}
