/*
 * Holds the name, id, email, access token and encoded session token from a browser-based Facebook
 * login. They are filled through public setters and tagged with SfsConvert keys A to D and H.
 */
namespace CoreNS
{
    public class FacebookBrowserLogin
    {
        public FacebookBrowserLogin()
        {
        }

        [SfsConvert("A")]
        public string name { get; set; }
        [SfsConvert("B")]
        public string id { get; set; }
        [SfsConvert("C")]
        public string email { get; set; }
        [SfsConvert("D")]
        public string accessToken { get; set; }
        [SfsConvert("H")]
        public string encodedSessionToken { get; set; }
    }
}
