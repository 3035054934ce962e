/*
 * The match chat, with one extra flag saying whether all current players are friends.
 * ChatManager.UpdateMatchChat sets the flag from an asynchronous relationship check. It is false
 * until the first result arrives.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class MatchChat : AbstractChat, IMatchChat
    {
        bool areAllPlayersFriends;

        public bool AreAllPlayerFriends
        {
            get
            {
                return areAllPlayersFriends;
            }
        }

        public MatchChat(IEventDispatcher dispatcher) : base(dispatcher)
        {

        }

        public override bool IsNotificationChat()
        {
            return false;
        }

        public override bool IsPrivateChat()
        {
            return false;
        }

        public override bool IsMatchChat()
        {
            return true;
        }

        public override bool IsPublicChat()
        {
            return false;
        }

        /// <summary>
        /// Called from ChatManager's relationship callback after the player list has been replaced.
        /// </summary>
        public void SetAreAllPlayerFriends(bool areAllPlayerFriends)
        {
            this.areAllPlayersFriends = areAllPlayerFriends;
        }
    }
}
