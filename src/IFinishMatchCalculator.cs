/*
 * Calculates match results, and a score from venue, mode flags, player count, draw and position.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IFinishMatchCalculator {
		IMatchCalculation Calculate (IMatchFinishInfo matchFinishInfo);
		int CalculateScore(IVenue venue,bool isOffline,bool isCouples,int numPlayers,bool isDraw,int positionIndex);
	}
}
