/*
 * Groups string keys for mini-slot effects, such as column stop, lever, spin, win, bonus, roulette
 * and epic win, for code that refers to them by name.
 */
namespace CoreNS
{		
	public class FXMiniSlots
	{
		public const string COLUMN_STOP = "MiniSlots_ColumnStop";
		public const string LEVER = "MiniSlots_Lever";
		public const string SPIN = "MiniSlots_Spin";
		public const string WIN = "MiniSlots_Win";
		public const string BONUS = "Level Up";
		public const string ROULETTE = "MiniSlots_Roulette";
		public const string EPIC_WIN = "MiniSlots_Epic_Win";


		public FXMiniSlots()
		{

		}
	}
}
