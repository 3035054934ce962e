using System;

namespace CoreNS
{
	/// <summary>
	/// Slots scores use the base curve scaled by 100: score/100 for levels, thresholds × 100.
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
			// Integer division drops the last two digits, so 9999 acts as 99.
			Score score2 = new Score(score.ZoneAlias, score.Amount / 100);
			return levelCalculator.CalculateLevel(score2);
		}

		public int CalculateMinimumScoreToReachLevel(int level)
		{
			return levelCalculator.CalculateMinimumScoreToReachLevel(level) * 100;
		}

		public float PercentageToNextLevel(IScore score)
		{
			ValidateScore(score);
			float num = CalculateMinimumScoreToReachLevel(score.Level + 1);
			float num2 = CalculateMinimumScoreToReachLevel(score.Level);
			float num3 = num - num2;
			float num4 = num - (float)score.Amount;
			float result = 1f - (num3 - num4) / num3;
			return result;
		}

		private void ValidateScore(IScore score)
		{
			// Only scores with zone alias "slo" are accepted; anything else throws.
			if (score.ZoneAlias != "slo")
			{
				throw new Exception("Invalid Score: is not SlotsScore");
			}
		}
	}
}
