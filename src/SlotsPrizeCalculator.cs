/*
 * Supplies spin and level-up prizes. Calculate returns the prize already carried by the spin
 * result, while CalculateOld rebuilds it locally from line symbols, the jackpot cell, and scatter
 * and bonus analysis.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
    public class SlotsPrizeCalculator
    {
        [Inject]
        public SlotsLineExtractor LineExtractor { get; set; }

        [Inject]
        public SlotsLineAnalizer LineAnalizer { get; set; }

        public SlotsSpinPrize Calculate(SlotsSpinResult result)
        {
            return result.slotsSpinPrize;
        }

        public int CalculateLevelUpPrize(int newLevel)
        {
            // Rounds (newLevel × 100) raised to the power 1.3; level 1 gives 100^1.3 ≈ 398.1, so
            // 398.
            return (int)System.Math.Round(System.Math.Pow(newLevel * 100d,1.3));
        }

        public SlotsSpinPrize CalculateOld(SlotsSpinResult result)
        { 
            SlotsSpinPrize spinPrize = new SlotsSpinPrize();

            // lineas son 1 - 30

            // create all lines cell index 30 lines by 5 cells

            // for each line eval symbols matches
            // analize prizes per symbol match and prize position

            for (int line = 1; line <= result.lines; line++)
            {
                // get symbol in each line
                List<SlotsSymbol> symbols = LineExtractor.ExtractLineSymbols(line, result);

                SlotsLinePrize lineAnalysis = LineAnalizer.Analize(symbols);

                if (lineAnalysis.HasPrize())
                {
                    spinPrize.AddLinePrize(lineAnalysis, line);
                }
            }

            // The jackpot depends only on the symbol at index 2 of column2.
            if (result.column2[2].IsJackpot())
            {
                spinPrize.WinJackpot();
            }

            spinPrize.UpdateScatter(LineAnalizer.AnalizeScater(result));
            spinPrize.UpdateBonus(LineAnalizer.AnalizeBonus(result));

            return spinPrize;
        }
    }
}
