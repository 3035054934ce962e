/*
 * Deserializes the server's reply mapping a Facebook access token to a user id and passes it to
 * the registration flow for confirmation.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On user identifier by facebook access token response command.
    /// </summary>
    public class OnUserIdByFacebookAccessTokenCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IFacebookGateaway facebookGateaway { get; set; }

		[Inject]
		public Register register { get; set; }

        public override void Run() {

            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            UserIdByFacebookAccessToken response = sfsSerializer.Deserialize<UserIdByFacebookAccessToken>(new UserIdByFacebookAccessToken(),resultObject);

			// Any exception thrown by the confirmation is caught and discarded, so the command
			// ends quietly whatever the registration flow does with the reply.
			try{
				register.ConfirmUserIdByFacebookAccessToken (response);
			}catch {
			}
        }
    }

}
