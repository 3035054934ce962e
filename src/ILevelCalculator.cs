using UnityEngine;

namespace CoreNS
{
	/// <summary>
	/// Maps a score to a level and the other way round; PercentageToNextLevel gives the share of the
	/// level still to go, so a progress bar shows its complement.
	/// </summary>
	public interface ILevelCalculator {
		int CalculateLevel(IScore score);
		int CalculateMinimumScoreToReachLevel (int level);
		float PercentageToNextLevel(IScore score);
	}
}
