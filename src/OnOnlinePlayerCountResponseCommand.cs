/*
 * Deserializes the server's online player count and stores it on the online player provider.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnOnlinePlayerCountResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IOnlinePlayerProvider onlinePlayersListProvider { get; set; }

        public override void Run() {
            IExtensionResponse result = ((IExtensionResponse)evt.data);
            ISFSObject resultObject = result.data;
            OnlinePlayerCountResponse response = sfsSerializer.Deserialize<OnlinePlayerCountResponse>(new OnlinePlayerCountResponse(),resultObject);
            // The injected interface is cast to the concrete OnlinePlayerProvider. If another
            // implementation is bound, the cast throws InvalidCastException.
            OnlinePlayerProvider provider = (OnlinePlayerProvider)onlinePlayersListProvider;
            provider.SetOnlinePlayerCount(response.Count);
        }
    }
}
