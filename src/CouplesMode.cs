/*
 * A players mode for four players who play as couples. FinishMatchCalculator falls back to its
 * two-player score table for this mode.
 */
namespace CoreNS
{
	public class CouplesMode : IPlayersMode, IConfigOption
	{
		public const string NAME = "CouplesMode";

		public CouplesMode ()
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
			return 4;
		}

		public bool IsCouples()
		{
			return true;
		}
	}
}
