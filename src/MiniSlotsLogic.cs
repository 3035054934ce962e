/*
 * Holds the player's mini slot settings: the current bet, stepped through a fixed ladder, the
 * auto-spin flag, the bonus and red bonus counters with their multipliers, the jackpot, and the
 * free spins list. Apart from InitBet, which runs once, the setters and getters simply store and
 * return these fields.
 */
using System.Collections.Generic;

using CoreNS;
using UnityEngine;

namespace CoreNS {
public class MiniSlotsLogic {
    private const float JACKPOT_INIT = 750000;
    private int bet = 10;
    private bool autonSpin = false;
    private int bonus = 0;
    private float multiplier = 0;
    private int redBonus = 0;
    private float redMultiplier = 0;
    private float jackpot = 0;
    List<FreeSpins> freeSpins = new List<FreeSpins>();

    List<int> AVAILABLE_BETS = new List<int>(new int[] { 10, 50, 250, 1000, 5000});
	private bool betInitiated;

	public MiniSlotsLogic()
	{
	}

	/// <summary>
	/// Runs only on its first call. It steps the bet up once per threshold the chips pass, e.g.
	/// 30,000 chips passes 5000 and 25000, so a bet of 10 becomes 250.
	/// </summary>
	public void InitBet (int chips) 
	{
		if (betInitiated) 
		{
			return;
		}

		betInitiated = true;
		if (chips > 5000) 
		{
			MoreBet ();
			if (chips > 25000) 
			{
				MoreBet ();
				if (chips > 100000) 
				{
					MoreBet ();
					if (chips > 500000) 
					{
						MoreBet ();
					}
				}
			}
		}
	}

    /// <summary>
    /// Moves to the next ladder bet. From 5000, or from any value not on the ladder (such as one
    /// set by ForceBet), it wraps to 10.
    /// </summary>
    public void MoreBet()
    {
        for (int i = 0 ; i < AVAILABLE_BETS.Count - 1 ; i++)
        {
            if (bet == AVAILABLE_BETS[i])
            {
                bet = AVAILABLE_BETS[i + 1];
                return;
            }
        }
        bet = AVAILABLE_BETS[0];
    }

    public void AutoSpinToogle()
    {
        autonSpin = !autonSpin;
    }

    public void DisableSpinToogle()
    {
        autonSpin = false;
    }

    public void ResetBonus()
    {
        this.bonus = 0;
        this.multiplier = 0;
    }

    public void IncreaseBonus(int bet)
    {
        ++this.bonus;
        // Float division, so a bet of 250 adds 10 and a bet of 10 adds 0.4.
        this.multiplier += bet / 25f;
    }

    public int GetBonusPercentage()
    {
        // Each bonus counts 4 percent, so 25 bonuses reach 100.
        return this.bonus * 4;
    }

    public int GetRedBonusPercentage()
    {
        return this.redBonus * 4;
    }

    public float GetRedBonusMultiplifier()
    {
        return this.redMultiplier;
    }

    public float GetBonusMultiplifier()
    {
        return this.multiplier;
    }

    public int GetBet()
    {
        return bet;
    }

    public void ForceBet(int bet)
    {
        this.bet = bet;
    }

    public bool GetAutoSpin()
    {
        return autonSpin;
    }

    /// <summary>
    /// Returns the stored list itself, so callers that change it change this object's state.
    /// </summary>
    public List<FreeSpins> GetFreeSpins()
    {
        return freeSpins;
    }

    public int GetJackpot()
    {
        // The jackpot is kept as a float and rounded to the nearest int on read.
        return (int)Mathf.Round(jackpot);
    }

    public void SetJackpot(float jackpot)
    {
        this.jackpot = jackpot;
    }

    public void SetBonus(int bonus)
    {
        this.bonus = bonus;
    }

    public void SetMulTiplier(float multiplier)
    {
        this.multiplier = multiplier;
    }

    public void SetRedBonus(int redBonus)
    {
        this.redBonus = redBonus;
    }

    public void SetRedMulTiplier(float redMultiplier)
    {
        this.redMultiplier = redMultiplier;
    }

    public void SetFreeSpins(List<FreeSpins> freeSpins)
    {
        this.freeSpins = freeSpins;
    }

}
}
