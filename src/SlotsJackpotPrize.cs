/*
 * Records whether a spin won the jackpot; it is set through the constructor only.
 */
namespace CoreNS
{
	public class SlotsJackpotPrize 
	{
		public SlotsJackpotPrize(bool hasPrize){
			this.hasPrize = hasPrize;
		}

		public bool hasPrize {get; private set;}
	}
}
