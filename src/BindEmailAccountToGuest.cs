/*
 * Carries the data for attaching an email login to an existing guest account. The constructor
 * fills five public string properties, and each property is tagged with a one-letter SfsConvert
 * key from A to E.
 */
namespace CoreNS
{
    public class BindEmailAccountToGuest
    {
        public BindEmailAccountToGuest(string userId, string username, string email, string password, string gender)
        {
            this.userId = userId;
            this.username = username;
            this.email = email;
            this.password = password;
            this.gender = gender;
        }

        [SfsConvert("A")]
        public string userId { get; set; }
        [SfsConvert("B")]
        public string username { get; set; }
        [SfsConvert("C")]
        public string email { get; set; }
        [SfsConvert("D")]
        public string password { get; set; }
        [SfsConvert("E")]
        public string gender { get; set; }
    }
}
