/*
 * A three-player mode that is not couples; FinishMatchCalculator scores it with its three-player
 * table.
 */
namespace CoreNS
{
	public class Players3Mode : IPlayersMode, IConfigOption
	{
		public const string NAME = "Players3Mode";

		public Players3Mode ()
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
			return 3;
		}

		public bool IsCouples()
        {
            return false;
        }
	}
}
