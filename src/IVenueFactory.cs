/*
 * Creates a venue from a name and a VIP flag.
 */
namespace CoreNS
{
	public interface IVenueFactory
	{
		IVenue Create (string venueName, bool isVip);
	}
}
