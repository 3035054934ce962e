/*
 * Carries a guest registration: username, sex and language, set once in the constructor. Its
 * SfsConvert keys are full words held in public constants, where the other request types here use
 * single letters.
 */
namespace CoreNS
{
    public class RegisterGuestInfo
    {
        public const string USERNAME = "username";
        public const string SEX = "sex";
        public const string LANGUAGE = "language";

        public RegisterGuestInfo(string username, string sex, string language)
        {
            Username = username;
            Sex = sex;
            Language = language;
        }

        [SfsConvert(USERNAME)]
        public string Username
        {
            get;
            private set;
        }

        [SfsConvert(SEX)]
        public string Sex
        {
            get;
            private set;
        }

        [SfsConvert(LANGUAGE)]
        public string Language
        {
            get;
            private set;
        }
    }
}
