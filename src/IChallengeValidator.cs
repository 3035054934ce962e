/*
 * Checks a whole challenge, and whether one player may be challenged.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IChallengeValidator  {
		bool Validate(IChallenge challenge);
		bool CanPlayerBeChallenged(IPlayer player);
	}
}
