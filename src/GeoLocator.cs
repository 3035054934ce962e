/*
 * Finds the player's country through two chained HTTP calls. GetCountry stores the callback and
 * asks for the public IP, OnGetPublicIp appends that IP to the locator URL, and OnGetLocation
 * deserializes the reply into GeoLocationDto and passes its country code to the callback as a
 * Location.
 */
using UnityEngine;

namespace CoreNS
{
    public class GeoLocator : IGeoLocator
    {

        private const string WHAT_IS_MY_IP_URL = "ipv4bot.whatismyipaddress.com";
        private const string IP_LOCATOR_URL = "http://ip-api.com/json/";

        [Inject] public ISerializer serializer { get; set; }
        [Inject] public IHttpGateaway httpGateaway { get; set; }

        private LocationCallback callback;

        public GeoLocator()
        { 
        }

        public void GetCountry(LocationCallback callback)
        {
            // Only one callback is kept, so a second GetCountry before the first finishes replaces
            // it.
            this.callback = callback;
            httpGateaway.Get(WHAT_IS_MY_IP_URL, new StringCallback(OnGetPublicIp));
        }

        private void OnGetPublicIp(string data)
        {
            httpGateaway.Get(IP_LOCATOR_URL + data, new StringCallback(OnGetLocation));
        }

        private void OnGetLocation(string data)
        {
            GeoLocationDto geoLocationDto = serializer.Deserialize<GeoLocationDto>(data);
            
            if (callback != null)
            {
                callback.Invoke(new Location(geoLocationDto.countryCode));
            }
        }
    }
}
