/*
 * Builds a venue's asset names: "slots-" plus the venue name, with "-sound" appended for its sound
 * asset.
 */
namespace CoreNS
{
	public class SlotsAssetsNameGenerator
	{
		public SlotsAssetsNameGenerator ()
		{
		}

		public string generate (SlotsVenue slotsVenue)
		{
			return "slots-" + slotsVenue.Name;
		}

		public string generateSound (SlotsVenue slotsVenue)
		{
			return generate (slotsVenue) + "-sound";
		}
	}
}
