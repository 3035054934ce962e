/*
 * Maps score amounts to levels on a power curve and back, and gives the fraction of the current
 * level still to be played.
 */
namespace CoreNS
{
	public class LevelCalculator : ILevelCalculator
	{
		public int CalculateLevel(IScore score)
		{
			long amount = score.Amount;
			// Level = floor((12·amount)^0.4 − 7) / 10, floored at 0. An amount of 0 gives −0.7,
			// which floors to −1 and is raised to 0. An amount of 100 gives about 1.005, which is
			// level 1.
			int level = (int)System.Math.Floor((System.Math.Pow(12 * amount, 0.4) - 7.0) / 10.0);
			level = System.Math.Max(level, 0);
			return level;
		}

		public int CalculateMinimumScoreToReachLevel(int level)
		{
			int result;
			if (level == 0)
			{
				result = 0;
			}
			else
			{
				// This inverts the curve: level 1 needs ceil(17^2.5 / 12) = 100, and level 2 needs
				// ceil(27^2.5 / 12) = 316.
				double value = System.Math.Pow(level * 10.0 + 7.0, 2.5) / 12.0;
				result = (int)System.Math.Ceiling(value);
			}
			return result;
		}

		public float PercentageToNextLevel(IScore score)
		{
			float nextLevelScore = CalculateMinimumScoreToReachLevel(score.Level + 1);
			float levelScore = CalculateMinimumScoreToReachLevel(score.Level);
			float span = nextLevelScore - levelScore;
			float remaining = nextLevelScore - score.Amount;
			// The share of the level still to go: 1 at its threshold, near 0 just before the next.
			float result = 1f - (span - remaining) / span;
			return result;
		}
	}
}
