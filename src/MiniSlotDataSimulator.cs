/*
 * Simulates mini slot spin outcomes locally. Bets are grouped into five ranges, and each range
 * keeps its own chips lost and gained, spin count, next evaluation point and mood state. NewBet
 * records the bet, re-rolls the range's state when its spin count reaches the evaluation point,
 * draws a prize from tables chosen by that state, and credits the payout. A range's balance, after
 * commission and a gift allowance, tilts state changes toward the negative states when it is
 * positive and toward the positive states otherwise. The jackpot value is read from the injected
 * MiniSlotsLogic.
 */
using System;
using System.Collections.Generic;

using CoreNS;

namespace CoreNS {
public class MiniSlotDataSimulator {
    // Prizes table
    public Dictionary<string, int> prizesTable = new Dictionary<string, int>()
    {
        { "NONE", 0 },
        { "SIMPLE", 1 },
        { "DOUBLE", 3 },
        { "SYMBOL_1", 5 },
        { "SYMBOL_2", 10 },
        { "SYMBOL_3", 25 },
        { "SYMBOL_4", 50 },
        { "SYMBOL_5", 100 },
        { "SYMBOL_6", 200 },
        { "SYMBOL_7", 500 },
        { "JACKPOT", 0 },
        { "FREE_SPIN_NONE", 0},
        { "FREE_SPIN_SIMPLE", 1 },
        { "FREE_SPIN_DOUBLE", 3 },
        { "FREE_SPIN", 0},
        { "BONUS", 0 },
        { "RED_BONUS", 0 }
    };
    /// <summary>
    /// Sixteen bonus prize amounts. GetBonusPrize likewise returns an index from 0 to 15.
    /// </summary>
    public static float[] bonusPrizesTable = new float[]
    {
        10, 250, 50, 1, 20, 0, 100, 5, 10, 250, 50, 1, 20, 1000, 100, 5
    };

    // Simulation params
    List<int> AVAILABLE_BETS = new List<int>(new int[] { 10, 50, 250, 1000, 5000});
    /// <summary>
    /// Spins before each range's first state evaluation; later evaluations come 10 to 30 spins
    /// apart.
    /// </summary>
    private const int FIRST_STATE_EVAL = 20;
    private static int[] PERIODS_STATE_EVAL = new int[]{ 10, 30 };
    /// <summary>
    /// Per-range commission percent and gift allowance, both subtracted in Balance. Index positions
    /// follow RangeIndex.
    /// </summary>
    private static int[] COMISSION = new int[] { 10, 8, 7, 6, 5};
    private static int[] GIFTS = new int[] { 1000, 4000, 15000, 40000, 100000};
    /// <summary>
    /// Per-range counters, each indexed by RangeIndex with five slots matching AVAILABLE_BETS.
    /// </summary>
    private int[] lostChips = new int[5];
    private int[] gainedChips = new int[5];
    private int[] spins = new int[5];
    private int[] nextStateEval = new [] { 
        FIRST_STATE_EVAL,
        FIRST_STATE_EVAL,
        FIRST_STATE_EVAL,
        FIRST_STATE_EVAL,
        FIRST_STATE_EVAL
    };

    /// <summary>
    /// Every range starts in POSITIVE_DOUBLE until its first evaluation at spin 20.
    /// </summary>
    private string[] state = new [] {
        "POSITIVE_DOUBLE",
        "POSITIVE_DOUBLE",
        "POSITIVE_DOUBLE",
        "POSITIVE_DOUBLE",
        "POSITIVE_DOUBLE"
    };


    [Inject]
    public MiniSlotsLogic miniSlotsLogic { get; set; }


    /// <summary>
    /// Records the bet against its range before drawing the prize, so an evaluation triggered by
    /// this spin already changes the odds for it. A JACKPOT credits 180 times each available bet to
    /// every range, e.g. 900,000 to range 4, and records nothing extra for the betting range.
    /// </summary>
    public MiniSpinResult NewBet(int bet)
    {
		int betValue = bet;
		int rangeIndex = RangeIndex(betValue);
        int gainedChipsValue = 0;
		MiniSpinResult result = new MiniSpinResult();
		result.jacktpot = miniSlotsLogic.GetJackpot();

		lostChips[rangeIndex] += betValue;
		spins[rangeIndex]++;

        // Uses >= rather than ==, so a range still re-evaluates if its count has passed the
        // evaluation point.
        if (spins[rangeIndex] >= nextStateEval[rangeIndex])
        {
            EvalState(rangeIndex);
        }

        string prize = GetPrizeType(bet);

        if (prize == "BONUS")
        {
            // BONUS credits half the bet, using integer division, e.g. bet 10 credits 5.
            gainedChipsValue = betValue / 2;
        }
        else if (prize == "JACKPOT") {
			gainedChipsValue = 0;
            for (int i = 0 ; i < gainedChips.Length ; i++) {
                gainedChips[i] += 180 * AVAILABLE_BETS[i];
            }
        }
        else
        {
            gainedChipsValue = prizesTable[prize] * betValue;
        }

        gainedChips[rangeIndex] += gainedChipsValue;

        result.type = prize;

		return result;
    }

    /// <summary>
    /// Return a number btw 0 and 15
    /// </summary>
    public int GetBonusPrize()
    {
        // Cumulative weights out of 1000. For a draw of 500 the first threshold above it is 514,
        // so index 7 is returned. Index 1 takes draws 170 to 173, a 4 in 1000 chance.
        int[] weightPrizes = new int[] {
            170, 174, 224, 304, 404, 424, 434, 514, 684, 688, 728, 798, 908, 910, 930, 1000
        };
        int prizeBonusRndIndex = 0;
        System.Random rnd = new System.Random();

        // Draws 0 to 999, so the last threshold of 1000 always catches the draw and the loop
        // always sets the index.
        int bonusIndex = rnd.Next(0, 1000);
        for (int i = 0 ; i < weightPrizes.Length ; i++)
        {
            if (bonusIndex < weightPrizes[i])
            {
                prizeBonusRndIndex = i;
                break;
            }
        }

        return prizeBonusRndIndex;
    }

    /// <summary>
    /// Builds a multi-line text snapshot of the counters, state and balance for the range that the
    /// bet falls in.
    /// </summary>
    public string TraceStatus(int bet)
    {
        int betValue = bet;
        int rangeIndex = RangeIndex(betValue);

        string result = string.Empty;

		result += "Lost Chips: " + lostChips[rangeIndex] + "\n";
		result += "Gained Chips: " + gainedChips[rangeIndex] + "\n";
		result += "Spins: " + spins[rangeIndex] + "\n";
		result += "State: " + state[rangeIndex] + "\n";
		result += "Balance: " + Balance(rangeIndex) + "\n";

        return result;
    }

    
	/// <summary>
	/// Draws one prize name for the bet's range. After the jackpot check, a draw from 0 to 99 picks
	/// a band, e.g. in POSITIVE: 0-6 high prizes, 7-17 low prizes, 18-32 free spins, 33-52 BONUS,
	/// and 53-99 leave NONE. Within a band a second draw from 0 to 99 picks the exact prize, and
	/// any draw left past the listed cut-offs stays NONE. A state string with no branch below also
	/// yields NONE.
	/// </summary>
	private string GetPrizeType(int bet)
	{
		int betValue = bet;
		int rangeIndex = RangeIndex(betValue);

        System.Random rnd = new System.Random();
        int prizeProb;
        int prizeValue = 0;
        string prize = "NONE";


        int jackpot = miniSlotsLogic.GetJackpot();
        // Above one million, a jackpot is won with probability bet / (2,000,000 - jackpot). At
        // 1,500,000 and bet 50, that is 50 in 500,000. Once the jackpot reaches 2,000,000 the
        // range is held at 1, so the win is certain, as it already is when the range falls to bet.
        if (jackpot > 1000000) {
            int range = Math.Max(2000000 - jackpot, 1);
			prizeProb = rnd.Next(0, range);
			if (prizeProb < bet) {
				return "JACKPOT";
			}
		}


		// The draw only happens after a missed jackpot check, so below a jackpot of 1,000,001
		// every spin goes through the state tables.
		prizeProb = rnd.Next(0, 100);

        if (state[rangeIndex] == "POSITIVE") {
            if (prizeProb < 7)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 40) {
                    prize = "SIMPLE";
                } else if (prizeValue < 40 + 25) {
                    prize = "DOUBLE";
                } else if (prizeValue < 65 + 15) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 80 + 8) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 88 + 5) {
                    prize = "SYMBOL_3";
                } else if (prizeValue < 93 + 5) {
                    prize = "SYMBOL_4";
                } else if (prizeValue < 98 + 2) {
                    prize = "SYMBOL_5";
                }
            } else if (prizeProb < 7 + 11)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 45) {
                    prize = "SIMPLE";
                } else if (prizeValue < 45 + 25) {
                    prize = "DOUBLE";
                } else if (prizeValue < 70 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 90 + 7) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 97 + 3) {
                    prize = "SYMBOL_3";
                }
            } else if (prizeProb < 7 + 11 + 15)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 45) {
                    prize = "FREE_SPIN_NONE";
                } else if (prizeValue < 45 + 40) {
                    prize = "FREE_SPIN_SIMPLE";
                } else {
                    prize = "FREE_SPIN_DOUBLE";
                }
            } else if (prizeProb < 7 + 11 + 15 + 20)
            {
                prize = "BONUS";
            }
        } else if (state[rangeIndex] == "POSITIVE_DOUBLE") {
            // POSITIVE_DOUBLE covers 55 draws out of 100 with a prize, against 53 in POSITIVE.
            if (prizeProb < 10)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 30) {
                    prize = "SIMPLE";
                } else if (prizeValue < 30 + 20) {
                    prize = "DOUBLE";
                } else if (prizeValue < 50 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 70 + 15) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 85 + 7) {
                    prize = "SYMBOL_3";
                } else if (prizeValue < 92 + 5) {
                    prize = "SYMBOL_4";
                } else if (prizeValue < 97 + 3) {
                    prize = "SYMBOL_5";
                }
            } else if (prizeProb < 10 + 20)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 45) {
                    prize = "SIMPLE";
                } else if (prizeValue < 45 + 25) {
                    prize = "DOUBLE";
                } else if (prizeValue < 70 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 90 + 7) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 97 + 3) {
                    prize = "SYMBOL_3";
                }
            } else if (prizeProb < 10 + 20 + 10)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 60) {
                    prize = "FREE_SPIN_NONE";
                } else if (prizeValue < 60 + 35) {
                    prize = "FREE_SPIN_SIMPLE";
                } else {
                    prize = "FREE_SPIN_DOUBLE";
                }
            } else if (prizeProb < 10 + 20 + 10 + 10)
            {
                prize = "BONUS";
            } else if (prizeProb < 10 + 20 + 10 + 10 + 5)
            {
                // Draws 0 to 106, so SYMBOL_6 and SYMBOL_7 each need one exact value: a 5 in 100
                // band times 1 in 107.
                prizeValue = rnd.Next(0, 107);
                if (prizeValue < 1) {
                    prize = "SYMBOL_6";
                } else if (prizeValue < 1 + 1) {
                    prize = "SYMBOL_7";
                }
            }
        } else if (state[rangeIndex] == "POSITIVE_CRAZY") {
            // POSITIVE_CRAZY gives prizes on draws 0-64. Its rare band, 61-64, gives SYMBOL_6 on 2
            // and SYMBOL_7 on 1 in 100.
            if (prizeProb < 13)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 25) {
                    prize = "SIMPLE";
                } else if (prizeValue < 25 + 20) {
                    prize = "DOUBLE";
                } else if (prizeValue < 45 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 65 + 15) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 80 + 10) {
                    prize = "SYMBOL_3";
                } else if (prizeValue < 90 + 6) {
                    prize = "SYMBOL_4";
                } else if (prizeValue < 96 + 4) {
                    prize = "SYMBOL_5";
                }
            } else if (prizeProb < 13 + 17)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 45) {
                    prize = "SIMPLE";
                } else if (prizeValue < 45 + 25) {
                    prize = "DOUBLE";
                } else if (prizeValue < 70 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 90 + 7) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 97 + 3) {
                    prize = "SYMBOL_3";
                }
            } else if (prizeProb < 13 + 17 + 15)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 50) {
                    prize = "FREE_SPIN_NONE";
                } else if (prizeValue < 50 + 35) {
                    prize = "FREE_SPIN_SIMPLE";
                } else {
                    prize = "FREE_SPIN_DOUBLE";
                }
            } else if (prizeProb < 13 + 17 + 15 + 16)
            {
                prize = "BONUS";
            }  else if (prizeProb < 13 + 17 + 15 + 16 + 4)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 2) {
                    prize = "SYMBOL_6";
                } else if (prizeValue < 2 + 1) {
                    prize = "SYMBOL_7";
                }
            }
        } else if (state[rangeIndex] == "NEGATIVE") {
            if (prizeProb < 10)
            {
                prizeValue = rnd.Next(0, 100);
                // The high band's cut-offs reach only 98, so inner draws 98 and 99 give NONE.
                if (prizeValue < 40) {
                    prize = "SIMPLE";
                } else if (prizeValue < 40 + 25) {
                    prize = "DOUBLE";
                } else if (prizeValue < 65 + 20) {
                    prize = "SYMBOL_1";
                } else if (prizeValue < 85 + 10) {
                    prize = "SYMBOL_2";
                } else if (prizeValue < 95 + 3) {
                    prize = "SYMBOL_3";
                }
            } else if (prizeProb < FIRST_STATE_EVAL)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 50) {
                    prize = "FREE_SPIN_NONE";
                } else if (prizeValue < 50 + 40) {
                    prize = "FREE_SPIN_SIMPLE";
                } else {
                    prize = "FREE_SPIN_DOUBLE";
                }
            } else if (prizeProb < 30 + 10)
            {
                prize = "BONUS";
            }
        } else if (state[rangeIndex] == "NEGATIVE_DOUBLE") {
            // NEGATIVE_DOUBLE pays nothing above SYMBOL_1 and no FREE_SPIN_DOUBLE, and it leaves
            // 58 draws in 100 as NONE.
            if (prizeProb < 7)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 60) {
                    prize = "SIMPLE";
                } else if (prizeValue < 60 + 30) {
                    prize = "DOUBLE";
                } else if (prizeValue < 90 + 10) {
                    prize = "SYMBOL_1";
                }
            } else if (prizeProb < 7 + 15)
            {
                prizeValue = rnd.Next(0, 100);
                if (prizeValue < 60) {
                    prize = "FREE_SPIN_NONE";
                } else if (prizeValue < 60 + 40) {
                    prize = "FREE_SPIN_SIMPLE";
                }
            } else if (prizeProb < 7 + 15 + 20)
            {
                prize = "BONUS";
            }
        }

        return prize;
	}

    /// <summary>
    /// Pushes the range's next evaluation 10 to 30 spins further on, since the upper bound of Next
    /// is exclusive. It then picks a new state with a 0-99 draw against inclusive cut-offs.
    /// </summary>
    private void EvalState(int index)
    {
        System.Random rnd = new System.Random();
        int periodVariation = rnd.Next(
            PERIODS_STATE_EVAL[0], 
            PERIODS_STATE_EVAL[1] + 1);

        nextStateEval[index] += periodVariation;
        rnd = new System.Random();
        int stateProb = rnd.Next(0, 100);

        string newState;

        // With a non-negative balance: POSITIVE 17%, POSITIVE_DOUBLE 7%, POSITIVE_CRAZY 2%,
        // NEGATIVE 45%, NEGATIVE_DOUBLE 29%.
        if (IsPositiveBalance(index)) {
            if (stateProb <= 16)
            {
                newState = "POSITIVE";
            } else if (stateProb <= 16 + 7)
            {
                newState = "POSITIVE_DOUBLE";
            } else if (stateProb <= 16 + 7 + 2)
            {
                newState = "POSITIVE_CRAZY";
            } else if (stateProb <= 16 + 7 + 2 + 45)
            {
                newState = "NEGATIVE";
            } else {
                newState = "NEGATIVE_DOUBLE";
            }
        } else {
            // With a negative balance: POSITIVE 36%, POSITIVE_DOUBLE 30%, POSITIVE_CRAZY 10%,
            // NEGATIVE 15%, NEGATIVE_DOUBLE 9%.
            if (stateProb <= 35)
            {
                newState = "POSITIVE";
            } else if (stateProb <= 35 + 30)
            {
                newState = "POSITIVE_DOUBLE";
            } else if (stateProb <= 35 + 30 + 10)
            {
                newState = "POSITIVE_CRAZY";
            } else if (stateProb <= 35 + 30 + 10 + 15)
            {
                newState = "NEGATIVE";
            } else {
                newState = "NEGATIVE_DOUBLE";
            }
        }

        state[index] = newState;
    }

    /// <summary>
    /// Integer math, evaluated left to right: the lost chips are multiplied by the kept percent
    /// before dividing by 100. For range 0, gained 500 and lost 2000: 500 - 2000*90/100 - 1000 =
    /// -2300.
    /// </summary>
    private int Balance(int index)
    {
        return gainedChips[index] - lostChips[index] * (100 - COMISSION[index]) / 100 - GIFTS[index];
    }

    private bool IsPositiveBalance(int index)
    {
        return Balance(index) >= 0;
    }

    /// <summary>
    /// Maps a bet to the first AVAILABLE_BETS ceiling it fits under. Zero or negative bets fall to
    /// 0, and anything above 1000 falls to 4, e.g. 300 gives 3.
    /// </summary>
    private int RangeIndex(int totalBet)
    {
        int rangeIndex;

		if (totalBet <= 10) {
			rangeIndex = 0;
		} else if (totalBet <= 50) {
			rangeIndex = 1;
		} else if (totalBet <= 250) {
			rangeIndex = 2;
		} else if (totalBet <= 1000) {
			rangeIndex = 3;
		} else {
			rangeIndex = 4;
		}

        return rangeIndex;
    }
}
}
