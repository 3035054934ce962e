/*
 * Holds an immutable score amount for a zone, with the level computed from it on each read.
 */
namespace CoreNS
{
	public class Score : IScore
	{
		private string zoneAlias;

		private long amount;

		private ILevelCalculator levelCalculator;

		public string ZoneAlias
		{
			get
			{
				return zoneAlias;
			}
		}

		public long Amount
		{
			get
			{
				return amount;
			}
		}

		/// <summary>
		/// Computed on every read, through a calculator chosen lazily by zone.
		/// </summary>
		public int Level
		{
			get
			{
				return LevelCalculator().CalculateLevel(this);
			}
		}

		public Score(string zoneAlias, long amount)
		{
			this.zoneAlias = zoneAlias;
			this.amount = amount;
		}

		/// <summary>
		/// Returns a new Score in the same zone and leaves this one unchanged.
		/// </summary>
		public IScore IncreaseScore(long scoreToIncrease)
		{
			long num = amount + scoreToIncrease;
			return new Score(zoneAlias, num);
		}

		/// <summary>
		/// The zone "slo" gets the slots calculator; every other zone gets the base curve.
		/// </summary>
		private ILevelCalculator LevelCalculator()
		{
			if (levelCalculator == null)
			{
				if (zoneAlias == "slo")
				{
					levelCalculator = new SlotsLevelCalculator();
				}
				else
				{
					levelCalculator = new LevelCalculator();
				}
			}
			return levelCalculator;
		}
	}
}
