/*
 * Deserializes a server reply listing a user's friends and stores it on the relationship provider,
 * keyed by the reply's user id.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class OnPlayerFriendsResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IRelationshipProvider relationshipProvider { get; set; }

        public override void Run() {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;
            PlayerFriendsResponse response = sfsSerializer.Deserialize<PlayerFriendsResponse>(new PlayerFriendsResponse(),resultObject);
            // The cast to the concrete RelationshipProvider throws InvalidCastException if another
            // IRelationshipProvider implementation is bound.
            RelationshipProvider provider = (RelationshipProvider)relationshipProvider;
            provider.AddUserFriends ( new UserFriends(response.friendIds,response.userId));
        }
    }
}
