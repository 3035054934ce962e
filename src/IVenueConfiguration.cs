/*
 * Keeps an indexed list of venues: add one, get one by index, find one by name, and count them.
 */
namespace CoreNS
{
	public interface IVenueConfiguration
	{
		void Add (IVenue venue);
		IVenue Get (int index);
		IVenue Find (string name);
		int Count ();
	}
}
