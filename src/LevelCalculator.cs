namespace CoreNS
{
	public class LevelCalculator : ILevelCalculator
	{
		public int CalculateLevel(IScore score)
		{
			long amount = score.Amount;
			// Level is floor(((12 × score)^0.4 − 7) / 10). Example: score 100 → 1200^0.4 ≈ 17.06 →
			// level 1.
			int num = (int)System.Math.Floor((System.Math.Pow(12 * amount, 0.4) - 7.0) / 10.0);
			// Small scores give a negative result, clamped to 0.
			num = System.Math.Max(num, 0);
			return num;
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
				// Inverse of the level formula, rounded up. Example: level 1 → 17^2.5 / 12 ≈ 99.3
				// → 100.
				double value = System.Math.Pow(level * 10.0 + 7.0, 2.5) / 12.0;
				result = (int)System.Math.Ceiling(value);
			}
			return result;
		}

		public float PercentageToNextLevel(IScore score)
		{
			float num = CalculateMinimumScoreToReachLevel(score.Level + 1);
			float num2 = CalculateMinimumScoreToReachLevel(score.Level);
			float num3 = num - num2;
			float num4 = num - (float)score.Amount;
			// Simplifies to (score − current threshold) / span, a fraction from 0 to 1.
			float result = 1f - (num3 - num4) / num3;
			return result;
		}
	}
}
