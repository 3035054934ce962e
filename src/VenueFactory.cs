/*
 * Builds a venue object from its name, checking the tier names in order and returning null for any
 * name it does not recognise.
 */
using System;

namespace CoreNS
{
	public class VenueFactory: IVenueFactory
	{
		public VenueFactory ()
		{
		}

		public IVenue Create (string venueName, bool isVip)
		{
			// Each name matches exactly or in all lowercase: "Turist" and "turist" match, but
			// "TURIST" does not. venueName must not be null.
			if (venueName.Equals (TuristVenue.NAME) || (venueName.Equals (TuristVenue.NAME.ToLower ()))) {
				return new TuristVenue (isVip);
			} else if (venueName.Equals (BusinessVenue.NAME) || (venueName.Equals (BusinessVenue.NAME.ToLower ()))) {
				return new BusinessVenue (isVip);
			} else if (venueName.Equals (PriorityVenue.NAME) || (venueName.Equals (PriorityVenue.NAME.ToLower ()))) {
				return new PriorityVenue (isVip);
			} else if (venueName.Equals (LuxuryVenue.NAME) || (venueName.Equals (LuxuryVenue.NAME.ToLower ()))) {
				return new LuxuryVenue (isVip);
			} else if (
				venueName.Equals (PassportVenue.NAME) ||
				(venueName.Equals (PassportVenue.NAME.ToLower ()))
			) {
				return new PassportVenue (isVip);
			} else if (venueName.Equals (OfflineVenue.NAME) || (venueName.Equals (OfflineVenue.NAME.ToLower ()))) {
				// isVip is ignored for the offline venue.
				return new OfflineVenue ();
			}

			return null;
		}
	}
}
