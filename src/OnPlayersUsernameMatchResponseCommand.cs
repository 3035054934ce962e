/*
 * Deserializes the server's username-match reply and records the matching ids against the username
 * fragment it was searched with.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    /// <summary>
    /// On retrieve players Ids data containing the username match.
    /// </summary>
    public class OnPlayersUsernameMatchResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IPlayerInfoManager playerInfoManager { get; set; }

        public override void Run() {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            IdsUsernameMatchResponse response = sfsSerializer.Deserialize<IdsUsernameMatchResponse> (new IdsUsernameMatchResponse (), resultObject);

            // Keying by response.UsernameMatch lets the player info manager tie the result back to
            // the search that produced it.
            playerInfoManager.AddPlayerIdsMatchRequest (response.UsernameMatch, response.Ids);
        }
    }

}
