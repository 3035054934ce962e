/*
 * Score and coins earned, per player.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchCalculation {
		int GetScoreEarned (IPlayer player);
		Coin GetCoinsEarned (IPlayer player);
	}
}
