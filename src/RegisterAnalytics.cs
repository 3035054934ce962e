/*
 * Implements IRegister by forwarding each of its six methods unchanged to the injected Register.
 * Behaviour and failures are therefore those of Register.
 */
namespace CoreNS
{
    public class RegisterAnalytics : IRegister
    {
        /// <summary>
        /// Depends on the concrete Register class, not on the IRegister interface this class
        /// implements.
        /// </summary>
        [Inject] public Register register { get; set; }
        [Inject] public IAnalyticsManager analyticsManager { get; set; }

        public RegisterAnalytics()
        {
        }

        /// <summary>
        /// Sex and location are passed on as ISex and ILocation objects; any conversion to strings
        /// happens in Register.
        /// </summary>
        public void Submit(string username, string email, string password, ISex sex, ILocation location, string language)
        {
            register.Submit(username, email, password, sex, location, language);
        }

        public void SubmitGuest(string username, ISex sex, string language)
        {
            register.SubmitGuest(username, sex, language);
        }

        public void SubmitBindEmailAccountToGuest(string userId, string username, string email, string password, ISex sex)
        {
            register.SubmitBindEmailAccountToGuest(userId, username, email, password, sex);
        }

        public void SubmitFacebook(FacebookRegisterInfo facebookLoginInfo)
        {
            register.SubmitFacebook(facebookLoginInfo);
        }

        public void SubmitConfirmAccountByEmail(string email, string password)
        {
            register.SubmitConfirmAccountByEmail(email, password);
        }

        public void SubmitBindFacebookAccount(string facebookAccessToken)
        {
            register.SubmitBindFacebookAccount(facebookAccessToken);
        }
    }
}
