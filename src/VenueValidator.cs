/*
 * Checks whether a player may enter a venue by coins, level and VIP status.
 */
namespace CoreNS
{
	public class VenueValidator : IVenueValidator
	{
		public VenueValidator ()
		{
		}

		public bool Validate (IPlayer player, IVenue venue)
		{
			// All three checks run before being combined. For example, a bet of 500 with 400 coins
			// fails even if level and VIP pass.
			bool coinResult = this.ValidateCoins (player, venue);
			bool scoreResult = this.ValidateScore (player, venue);
			bool vipResult = this.ValidateVip (player, venue);

			return coinResult && scoreResult && vipResult;
		}

		public bool ValidateVip (IPlayer player, IVenue venue)
		{
			return (!venue.IsVip || player.IsVip ());
		}

		public bool ValidateCoins (IPlayer player, IVenue venue)
		{
			return venue.Bet <= player.Coin.Amount;
		}

		public bool ValidateScore (IPlayer player, IVenue venue)
		{
			return venue.MinimumLevel <= player.Score.Level;
		}
	}
}
