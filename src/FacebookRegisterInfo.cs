/*
 * Gathers the fields for registering a player from Facebook data: username, Facebook id, email,
 * token, sex, country code and language. Each is tagged with an SfsConvert key from A to G.
 */
namespace CoreNS
{
    public class FacebookRegisterInfo
    {
        public FacebookRegisterInfo()
        {
        }

        [SfsConvert("A")]
        public string username { get; set; }
        [SfsConvert("B")]
        public string facebookId { get; set; }
        [SfsConvert("C")]
        public string email { get; set; }
        [SfsConvert("D")]
        public string accessToken { get; set; }
        [SfsConvert("E")]
        public string sex { get; set; }
        [SfsConvert("F")]
        public string countryCode { get; set; }
        [SfsConvert("G")]
        public string language { get; set; }
    }
}
