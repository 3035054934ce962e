/*
 * Converts a server spin response into a SlotsSpinResult and hands it to SlotsManager. Scalar
 * fields are copied from keyed values, and each prize entry is deserialized and sorted into a
 * jackpot, bonus, scatter or line prize. The flat symbol array is then split into five reel
 * columns. Multipliers come from SlotsLineAnalizer, so line prize totals are computed here on the
 * client.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;
using strange.extensions.context.api;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class SuperSlotsSpinResponseCommand : RawCommand
	{
		private const string SYMBOLS_ALIAS = "r";
		private const string FREE_COINS_ALIAS = "f";
		private const string JACKPOT_ALIAS = "j";
		private const string BONUS_ALIAS = "b";
		private const string MULTIPLIER_ALIAS = "m";
		private const string BET_PRIZE_ALIAS = "bp";
		private const string BET_PER_LINE_ALIAS = "bpl";
		private const string LINES_ALIAS = "l";
		private const string SCORE_ALIAS = "sc";
		private const string DATA_PRIZE_ALIAS = "dp";

		[Inject]
		public SlotsManager slotsManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public ISerializer serializer { get; set; }

		[Inject]
		public SlotsLineAnalizer slotsLineAnalizer { get; set; }

		[Inject]
		public SlotsUserStatus SlotsUserStatus { get; set; }

		public override void Run ()
		{
			IExtensionResponse response = (IExtensionResponse)evt.data;
			ISFSObject data = response.data;


			SlotsSpinResult result = new SlotsSpinResult ();
			ISFSArray prizeArray = data.GetSFSArray (DATA_PRIZE_ALIAS);
			var linePrizeMap = new List<SlotsSpinResultPrize> ();

			result.slotsSpinPrize = new SlotsSpinPrize ();
			result.betPerline = data.GetInt (BET_PER_LINE_ALIAS);
			result.betPrize = new Coin(data.GetInt (BET_PRIZE_ALIAS));
			// The received bonus count is multiplied by 5, as SuperSlotsStatusCommand also does; a
			// value of 3 stores 15.
			result.bonus = data.GetInt (BONUS_ALIAS) * 5;
			result.bonusMultiplier = data.GetFloat (MULTIPLIER_ALIAS);
			// The cast truncates the float jackpot toward zero, so 1234.9 becomes 1234.
			result.jackpot = (int)data.GetFloat (JACKPOT_ALIAS);
			result.lines = data.GetInt (LINES_ALIAS);
			// The response carries the new score total; subtracting the session's current score
			// gives the gain, for example 1500 minus 1200 gives 300.
			result.scoreEarned = data.GetLong (SCORE_ALIAS) - session.Player.SlotsScore.Amount;
			result.freeCoins = data.GetInt (FREE_COINS_ALIAS);

			for (int ii = 0; ii < prizeArray.Count; ii++) {
				ISFSObject item = prizeArray.GetSFSObject (ii);
				SlotsSpinResultPrize prize = serializer.Deserialize<SlotsSpinResultPrize>(item.ToJson());
				prize.line += 1;
				linePrizeMap.Add (prize);

				// Jackpot is checked first, then bonus, then scatter, so a prize lands in the
				// first category its symbol matches; any other symbol becomes a line prize.
				if (prize.Symbol.IsJackpot ()) {
					result.slotsSpinPrize.WinJackpot ();
				} else if (prize.Symbol.IsBonus ()) {
					result.slotsSpinPrize.UpdateBonus (new SlotsBonusPrize (prize.Repetitions));
				} else if (prize.Symbol.IsScatter ()) {
					result.slotsSpinPrize.UpdateScatter (new SlotsScatterPrize (prize.Repetitions, slotsLineAnalizer.CalculateScatterMultiplier (prize.Repetitions)));
				} else {
					int prizeMultiplier = slotsLineAnalizer.CalculateMultiplier (prize.Symbol, prize.Repetitions);
					// The line total is the multiplier times the bet per line, for example 4 times
					// 25 gives 100.
					result.slotsSpinPrize.AddLinePrize (new SlotsLinePrize (prize.Symbol, prize.Repetitions, prizeMultiplier, prizeMultiplier * result.betPerline), prize.line);
				}
			}

			// The array must hold at least 15 entries, three per column, or GetRange throws an
			// ArgumentException.
			List<string> symbols = new List<string> (data.GetUtfStringArray (SYMBOLS_ALIAS));

			// Each column takes its three symbols in reverse, then two random symbols: received A,
			// B, C becomes C, B, A, random, random.
			result.column1 = symbols.GetRange(0, 3).ConvertAll<SlotsSymbol>(delegate (string symbol) { return new SlotsSymbol(symbol); });
			result.column1.Reverse ();
			result.column1.Add (SlotsSymbol.Random());
			result.column1.Add (SlotsSymbol.Random());

			result.column2 = symbols.GetRange(3, 3).ConvertAll<SlotsSymbol>(delegate (string symbol) { return new SlotsSymbol(symbol); });
			result.column2.Reverse ();
			result.column2.Add (SlotsSymbol.Random());
			result.column2.Add (SlotsSymbol.Random());

			result.column3 = symbols.GetRange(6, 3).ConvertAll<SlotsSymbol>(delegate (string symbol) { return new SlotsSymbol(symbol); });
			result.column3.Reverse ();
			result.column3.Add (SlotsSymbol.Random());
			result.column3.Add (SlotsSymbol.Random());

			result.column4 = symbols.GetRange(9, 3).ConvertAll<SlotsSymbol>(delegate (string symbol) { return new SlotsSymbol(symbol); });
			result.column4.Reverse ();
			result.column4.Add (SlotsSymbol.Random());
			result.column4.Add (SlotsSymbol.Random());

			result.column5 = symbols.GetRange(12, 3).ConvertAll<SlotsSymbol>(delegate (string symbol) { return new SlotsSymbol(symbol); });
			result.column5.Reverse ();
			result.column5.Add (SlotsSymbol.Random());
			result.column5.Add (SlotsSymbol.Random());

			slotsManager.AddSpinResult (result);
		}
	}
}
