/*
 * Wraps a venue name, fixed at construction, that SlotsAssetsNameGenerator uses to build asset
 * names.
 */
namespace CoreNS
{
	public class SlotsVenue
	{
		public string Name{ get; private set;}

		public SlotsVenue (string name)
		{
			Name = name;
		}
	}
}
