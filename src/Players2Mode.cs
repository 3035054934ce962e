/*
 * A two-player mode that is not couples; FinishMatchCalculator scores it with its two-player
 * table.
 */
namespace CoreNS
{
	public class Players2Mode : IPlayersMode, IConfigOption
	{
		public const string NAME = "Players2Mode";

		public Players2Mode ()
		{
		}

		public string Name
		{
			get
			{
				return NAME;
			}
		}

		public int GetNumberPlayers()
		{
			return 2;
		}

		public bool IsCouples()
        {
            return false;
        }
	}
}
