/*
 * Ordered list of venues with lookup by position or by name.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class VenueConfiguration : IVenueConfiguration
	{
		private List<IVenue> venues;

		public VenueConfiguration ()
		{
			this.venues = new List<IVenue> ();
		}

		public void Add (IVenue venue)
		{
			this.venues.Add (venue);
		}

		public IVenue Get (int index)
		{
			// An index past the end gives null; a negative index is not caught, and the list
			// throws.
			if (index >= this.Count ()) {
				return null;
			}
			return this.venues [index];
		}

		public IVenue Find (string name)
		{
			// Exact, case-sensitive match: returns the first hit, or null if none.
			return this.venues.Find (delegate (IVenue venueNode) {
				return venueNode.Name == name;
			});
		}

		public int Count ()
		{
			return this.venues.Count;
		}
	}
}
