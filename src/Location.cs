/*
 * Immutable value holding a player's country code, with a shared default code for an unknown
 * location.
 */
namespace CoreNS
{
	public class Location : ILocation
	{
		public static string DEFAULT_COUNTRY_CODE = "default_location";

		private string countryCode;

		public Location (string countryCode)
		{
			this.countryCode = countryCode;
		}

		public string CountryCode {
			get{ return countryCode; }
		}
	}
}
