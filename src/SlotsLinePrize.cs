/*
 * Holds one winning line's symbol, match count, multiplier and coin total, as computed by the spin
 * response command.
 */
namespace CoreNS
{
	public class SlotsLinePrize
	{
		public SlotsLinePrize(SlotsSymbol symbolBase, int repetitions, int prizeMultiplier, int totalPrize){
			this.SymbolBase = symbolBase;
			this.Repetitions = repetitions;
			this.PrizeMultiplier = prizeMultiplier;
			this.TotalPrize = totalPrize;
		}

		public SlotsSymbol SymbolBase{ get; private set;}

		public int Repetitions{ get; private set;}

		public int PrizeMultiplier{ get; private set;}

		public int TotalPrize{ get; private set;}

		public bool HasPrize()
		{
			// A zero multiplier means the line pays nothing.
			return PrizeMultiplier > 0;
		}
	}
}
