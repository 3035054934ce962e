/*
 * Receives the deserialized JSON location reply that GeoLocator fetches. Every value, coordinates
 * included, is held as a string, and GeoLocator reads only countryCode.
 */
namespace CoreNS
{
    public class GeoLocationDto
    {
        public GeoLocationDto()
        {
        }
        public string ip { get; set; }
        public string countryCode { get; set; }
        public string country { get; set; }
        public string region { get; set; }
        public string regionName { get; set; }
        public string city { get; set; }
        public string zip { get; set; }
        public string timezone { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
