/*
 * Holds one leaderboard entry that pairs a zero-based index with a score and its player.
 */
namespace CoreNS
{
	public class Highscore : IHighscore
	{
		private long index;

		private IScore score;

		private IPlayer player;

		/// <summary>
		/// One-based rank: index 0 gives position 1.
		/// </summary>
		public long Position
		{
			get
			{
				return index + 1;
			}
		}

		public IScore Score
		{
			get
			{
				return score;
			}
		}

		public IPlayer Player
		{
			get
			{
				return player;
			}
		}

		public Highscore(long index, IScore score, IPlayer player)
		{
			this.index = index;
			this.score = score;
			this.player = player;
		}
	}
}
