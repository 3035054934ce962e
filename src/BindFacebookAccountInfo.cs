/*
 * Wraps one Facebook access token, which only the constructor sets. The property is tagged for
 * SfsConvert with the key held in FACEBOOK_ACCESS_TOKEN.
 */
namespace CoreNS
{
    public class BindFacebookAccountInfo
    {
        public const string FACEBOOK_ACCESS_TOKEN = "T";

        public BindFacebookAccountInfo(string facebookAccessToken)
        {
            FacebookAccessToken = facebookAccessToken;
        } 

        [SfsConvert(FACEBOOK_ACCESS_TOKEN)] 
        public string FacebookAccessToken
        {
            get;
            private set;
        }
    }
}
