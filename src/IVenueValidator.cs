/*
 * Checks whether a player may use a venue, either overall or separately by coins, VIP status and
 * score.
 */
namespace CoreNS
{
	public interface IVenueValidator
	{
		bool Validate (IPlayer player, IVenue venue);
		bool ValidateCoins (IPlayer player, IVenue venue);
		bool ValidateVip (IPlayer player, IVenue venue);
		bool ValidateScore (IPlayer player, IVenue venue);
	}
}
