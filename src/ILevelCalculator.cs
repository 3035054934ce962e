using UnityEngine;

namespace CoreNS
{
	/// <summary>
	/// Maps a score to a level and the other way round; PercentageToNextLevel gives progress toward
	/// the next level.
	/// </summary>
	public interface ILevelCalculator {
		int CalculateLevel(IScore score);
		int CalculateMinimumScoreToReachLevel (int level);
		float PercentageToNextLevel(IScore score);
	}
}
