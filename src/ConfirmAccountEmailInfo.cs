/*
 * Holds an email and password pair for confirming an account. Only the constructor sets them, and
 * they are tagged for SfsConvert with the EMAIL and PASSWORD keys.
 */
namespace CoreNS
{
    public class ConfirmAccountEmailInfo
    {
        public const string EMAIL = "E";
        public const string PASSWORD = "P";

        public ConfirmAccountEmailInfo(string email, string password)
        {
            Email = email;
            Password = password;
        }

        [SfsConvert(EMAIL)]
        public string Email
        {
            get;
            private set;
        }

        [SfsConvert(PASSWORD)]
        public string Password
        {
            get;
            private set;
        }


    }
}
