/*
 * Deserializes the server's list of invited Facebook users. The same deserialized object is then
 * passed to both the IFacebookGateaway and the WebFacebookGateaway. Neither call uses the other's
 * result, and no data is read here.
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
	public class InvitedFacebookUsersCommand : RawCommand
	{
		[Inject]
		public IFacebookGateaway facebookGateaway { get; set; }

		[Inject]
		public WebFacebookGateaway webFacebookGateaway { get; set; }

		[Inject]
		public ISfsSerializer sfsSerializer { get; set; }

		public override void Run()
		{
			IExtensionResponse extensionResponse = (IExtensionResponse)evt.data;
			ISFSObject data = extensionResponse.data;

			FacebookInvitedUsers facebookInvitedUsers = sfsSerializer.Deserialize<FacebookInvitedUsers>
				(new FacebookInvitedUsers(), data);

			facebookGateaway.AddInvitedUsers(facebookInvitedUsers);
			webFacebookGateaway.AddInvitedUsers(facebookInvitedUsers);
		}
	}
}
