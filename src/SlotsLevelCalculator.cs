using System;

namespace CoreNS
{
	/// <summary>
	/// Applies the base level curve to slots scores scaled down by 100, and rejects scores from any
	/// other zone.
	/// </summary>
	public class SlotsLevelCalculator : ILevelCalculator
	{
		private LevelCalculator levelCalculator;

		public SlotsLevelCalculator()
		{
			levelCalculator = new LevelCalculator();
		}

		public int CalculateLevel(IScore score)
		{
			ValidateScore(score);
			// Integer division drops the remainder. For example, 25000 becomes 250, which is level
			// 1.
			Score score2 = new Score(score.ZoneAlias, score.Amount / 100);
			return levelCalculator.CalculateLevel(score2);
		}

		public int CalculateMinimumScoreToReachLevel(int level)
		{
			// Base thresholds multiplied by 100: level 1 needs 10000 and level 2 needs 31600.
			return levelCalculator.CalculateMinimumScoreToReachLevel(level) * 100;
		}

		public float PercentageToNextLevel(IScore score)
		{
			ValidateScore(score);
			float nextLevelScore = CalculateMinimumScoreToReachLevel(score.Level + 1);
			float levelScore = CalculateMinimumScoreToReachLevel(score.Level);
			float span = nextLevelScore - levelScore;
			float remaining = nextLevelScore - score.Amount;
			// For 25000: the span is 31600 − 10000 = 21600 and the remaining amount is 6600, so 1
			// − 15000/21600 ≈ 0.31 is still to go.
			float result = 1f - (span - remaining) / span;
			return result;
		}

		private void ValidateScore(IScore score)
		{
			if (score.ZoneAlias != "slo")
			{
				throw new Exception("Invalid Score: is not SlotsScore");
			}
		}
	}
}
