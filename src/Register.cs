/*
 * Turns registration and account-binding requests into info objects and hands them to the SmartFox
 * server mediator. Sex is sent as gender text ("man" or "woman", plus "undefined" for guests), or
 * as its Name when binding an email account. Binding Facebook takes two steps:
 * SubmitBindFacebookAccount asks the server which user owns the token, and
 * ConfirmUserIdByFacebookAccessToken handles that reply, binding at once when no user is found or
 * asking the player to confirm first when one is.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class Register : IRegister
    {
        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
        [Inject] public INotificationPanelLauncher notificationPanelLauncher { get; set; }
        [Inject] public ISession session { get; set; }
        [Inject] public ILogin login { get; set; }
        
        private string pendingFacebookAccessToken;

        public Register()
        {
        }

        public void Submit(string username, string email, string password, ISex sex, ILocation location, string language)
        {
            string genderText;

            // Any sex for which IsMan is false is sent as "woman"; unlike SubmitGuest there is no
            // "undefined" case here.
            if (sex.IsMan())
            {
                genderText = "man";
            }
            else
            {
                genderText = "woman";
            }

            sfsMediator.SubmitRegister(new RegisterInfo(username, email, password, genderText, location.CountryCode, language));
        }

        public void SubmitGuest(string username, ISex sex, string language)
        {
            string genderText;

            if (sex.IsMan())
            {
                genderText = "man";
            }
            else if (sex.IsWoman())
            {
                genderText = "woman";
            }
            else
            {
                genderText = "undefined";
            }

            sfsMediator.SubmitGuestRegister(new RegisterGuestInfo(username, genderText, language));
        }

        public void SubmitBindEmailAccountToGuest(string userId, string username, string email, string password, ISex sex)
        {
            // Passes sex.Name as is, not the "man"/"woman" text built by the other submit methods.
            sfsMediator.SubmitBindEmailAccountToGuest(new BindEmailAccountToGuest(userId, username, email, password, sex.Name));
        }

        public void SubmitFacebook(FacebookRegisterInfo facebookLoginInfo)
        {
            sfsMediator.SubmitFacebookRegister(facebookLoginInfo);
        }

        public void SubmitConfirmAccountByEmail(string email, string password)
        {
            sfsMediator.SubmitConfirmAccountByEmail(new ConfirmAccountEmailInfo(email, password));
        }

        public void SubmitBindFacebookAccount(string facebookAccessToken)
        {
            pendingFacebookAccessToken = facebookAccessToken;
            UserIdByFacebookAccessToken userIdByAccessToken = new UserIdByFacebookAccessToken();
            userIdByAccessToken.FacebookAccessToken = facebookAccessToken;
            sfsMediator.UserIdByFacebookAccessToken(userIdByAccessToken);

        }
        
        /// <summary>
        /// Handles the server's answer to the lookup sent by SubmitBindFacebookAccount; a null
        /// reply does nothing, and the token used is the one echoed in the reply.
        /// </summary>
        public void ConfirmUserIdByFacebookAccessToken(UserIdByFacebookAccessToken userIdByFacebookAccessToken)
        {
            if (userIdByFacebookAccessToken == null) return;
            string facebookAccessToken = userIdByFacebookAccessToken.FacebookAccessToken;
            // A null or empty UserId means no existing account owns this token, so the bind is
            // sent straight away.
            bool isUserValid = !System.String.IsNullOrEmpty(userIdByFacebookAccessToken.UserId);

            if (!isUserValid)
            {
                sfsMediator.SubmitBindFacebookAccount(new BindFacebookAccountInfo(facebookAccessToken));
            }
            else
            {
                Dictionary<string, string> messageVars = new Dictionary<string, string>();
                // Supplies the current session player's username for the "name" variable in the
                // reject message.
                messageVars.Add("name", session.Player.Username);
                string confirmationMessage = Trans.Vars(Trans.Login.reject_autologin_facebook_account_user, messageVars);
                
                // Here the bind call sits inside the delegate handed to Confirm instead of being
                // made directly.
                notificationPanelLauncher.Confirm(Trans.Login.already_facebook_account_user, 
                    Trans.Login.accept_autologin_facebook_account_user, 
                    confirmationMessage, 
                    delegate() 
                    {
                        sfsMediator.SubmitBindFacebookAccount(new BindFacebookAccountInfo(facebookAccessToken));
                    });
            }
        }
    }
}
