/*
 * Checks the slots rules with direct calls and no running game. A line analyser scores one payline
 * and the scatters and bonuses of a five-column spin. A prize calculator and a level calculator
 * map levels to prizes and scores, and the mini-slots logic holds the bet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreNS;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The rules the slots jobs rest on: a line's prize, the scatters and bonus of a spin, the
	/// level-up prize, the slots levels and the mini-slots bet.
	/// </summary>
	public class SlotsRulesTests
	{
		static List<SlotsSymbol> Line(params string[] symbols)
		{
			return symbols.Select(s => new SlotsSymbol(s)).ToList();
		}

		/// <summary>
		/// Each case gives repetitions, multiplier, then the line. The run goes from the left while
		/// the first symbol repeats, and a WILD extends it. SYMBOL_2 SYMBOL_2 WILD counts 3, and
		/// SYMBOL_5 twice pays 0 though two more come later.
		/// </summary>
		[Theory]
		[InlineData(3, 10, "SYMBOL_4", "SYMBOL_4", "SYMBOL_4", "SYMBOL_1", "SYMBOL_4")]
		[InlineData(5, 1000, "SYMBOL_8", "SYMBOL_8", "SYMBOL_8", "SYMBOL_8", "SYMBOL_8")]
		[InlineData(3, 2, "SYMBOL_2", "SYMBOL_2", "WILD", "SYMBOL_3", "SYMBOL_3")]
		[InlineData(2, 0, "SYMBOL_5", "SYMBOL_5", "SYMBOL_6", "SYMBOL_5", "SYMBOL_5")]
		[InlineData(2, 10, "WILD", "WILD", "SYMBOL_1", "SYMBOL_2", "SYMBOL_3")]
		public void ALinePaysItsFirstSymbolForTheRunFromTheLeft(int repetitions, int multiplier, params string[] symbols)
		{
			SlotsLinePrize prize = new SlotsLineAnalizer().Analize(Line(symbols));

			Assert.Equal(new SlotsSymbol(symbols[0]), prize.SymbolBase);
			Assert.Equal(repetitions, prize.Repetitions);
			Assert.Equal(multiplier, prize.PrizeMultiplier);
		}

		[Fact]
		public void ScattersAndBonusesCountAnywhereOnTheReelsTopThreeRows()
		{
			// Only rows 0 to 2 count. Column1's later SCATTERs are ignored, which leaves three
			// SCATTERs: column1 row 0, column3 row 0 and column5 row 1. Both BONUS cells fall in
			// rows 1 and 2.
			SlotsSpinResult result = new SlotsSpinResult
			{
				column1 = Line("SCATTER", "1", "2", "SCATTER", "SCATTER"),
				column2 = Line("3", "BONUS", "4", "5", "6"),
				column3 = Line("SCATTER", "7", "BONUS", "8", "8"),
				column4 = Line("1", "2", "3", "4", "5"),
				column5 = Line("2", "SCATTER", "1", "1", "1")
			};
			SlotsLineAnalizer analyser = new SlotsLineAnalizer();

			SlotsScatterPrize scatters = analyser.AnalizeScater(result);
			Assert.Equal(3, scatters.Repetitions);
			Assert.Equal(10, scatters.PrizeMultiplier);
			Assert.Equal(2, analyser.AnalizeBonus(result).Repetitions);
			Assert.Equal(new[] { 0, 10, 20, 50 }, new[] { 2, 3, 4, 5 }.Select(analyser.CalculateScatterMultiplier));
		}

		[Fact]
		public void TheLevelUpPrizeGrowsWithTheLevel()
		{
			SlotsPrizeCalculator calculator = new SlotsPrizeCalculator();

			Assert.Equal(new[] { 980, 3226, 7943 }, new[] { 2, 5, 10 }.Select(calculator.CalculateLevelUpPrize));
		}

		[Fact]
		public void SlotsLevelsTakeAHundredTimesTheChessScoreAndRefuseAnotherZonesScore()
		{
			SlotsLevelCalculator levels = new SlotsLevelCalculator();

			// 69399 is one below level 3's minimum and stays at 2. A score of another zone must
			// throw exactly Exception, since Assert.Throws rejects subclasses.
			Assert.Equal(69400, levels.CalculateMinimumScoreToReachLevel(3));
			Assert.Equal(3, levels.CalculateLevel(new Score("slo", 69400)));
			Assert.Equal(2, levels.CalculateLevel(new Score("slo", 69399)));
			Assert.Equal(0, levels.CalculateLevel(new Score("slo", 0)));
			Assert.Equal(3, new Score("slo", 69400).Level);
			Assert.Throws<Exception>(() => levels.CalculateLevel(new Score("css", 69400)));
		}

		[Theory]
		[InlineData(5000, 10)]
		[InlineData(5001, 50)]
		[InlineData(25001, 250)]
		[InlineData(100001, 1000)]
		[InlineData(500001, 5000)]
		public void TheMiniSlotsBetStartsFromTheCoinsHeld(int coins, int bet)
		{
			MiniSlotsLogic logic = new MiniSlotsLogic();
			// The second InitBet, with a million coins, must leave the first call's bet in place.
			// 5000 coins still start at 10, and 5001 start at 50.
			logic.InitBet(coins);
			logic.InitBet(1000000);

			Assert.Equal(bet, logic.GetBet());
		}

		[Fact]
		public void TheMiniSlotsBetGoesUpInStepsAndWrapsToTheLowest()
		{
			MiniSlotsLogic logic = new MiniSlotsLogic();
			List<int> bets = new List<int>();
			// Five raises from the starting bet of 10 walk the steps, and the fifth wraps from
			// 5000 back to 10.
			for (int i = 0; i < 5; i++)
			{
				logic.MoreBet();
				bets.Add(logic.GetBet());
			}

			Assert.Equal(new[] { 50, 250, 1000, 5000, 10 }, bets);
		}
	}
}
