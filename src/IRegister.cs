/*
 * Submits account actions: full registration with location and language, guest registration and
 * Facebook registration. It also binds an email account to a guest or binds a Facebook account,
 * and confirms an account by email and password.
 */
namespace CoreNS
{
	public interface IRegister
	{
		void Submit (string username, string email, string password, ISex sex, ILocation location, string language);
		/// <summary>
		/// Unlike Submit, this takes the existing guest's userId and no location or language.
		/// </summary>
		void SubmitBindEmailAccountToGuest (string userId, string username, string email, string password, ISex sex);
		void SubmitGuest (string username, ISex sex, string language);
		void SubmitFacebook (FacebookRegisterInfo facebookLoginInfo);
		void SubmitConfirmAccountByEmail (string email, string password);
		void SubmitBindFacebookAccount (string facebookAccessToken);
	}
}
