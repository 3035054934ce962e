/*
 * Refreshes the match chat's player list from the current online match and asks the relationship
 * provider whether everyone in it is a friend, storing that answer on the chat.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;

namespace CoreNS
{
    public class OnMatchRelationshipUpdateCommand : RawCommand
    {
        [Inject]
        public IChatContainer chatContainer{ get; set; }

        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public IRelationshipProvider relationshipProvider { get; set; }

        public OnMatchRelationshipUpdateCommand ()
        {

        }

        public override void Run ()
        {
            IMatch match = matchManager.Match;
            // With no match, or a match that is not online, the chat is left as it was.
            if (match == null || !match.IsOnline ())
                return;	
			
            // The chat must be a MatchChat, since Clear and Add below use its concrete Players
            // list.
            MatchChat matchChat = chatContainer.MatchChat as MatchChat;
            matchChat.Players.Clear();
			match.Players.ForEach(delegate(IGamePlayer player) {
                matchChat.Players.Add(player);
            });
            // The answer comes through a callback, so SetAreAllPlayerFriends may run after Run has
            // returned.
            relationshipProvider.AreAllPlayerFriends (matchChat.Players, delegate(List<IPlayer> players, bool areAllFriends) {
				matchChat.SetAreAllPlayerFriends (areAllFriends);
			});
        }
    }
}
