/*
 * Decides whether chat may be sent. Match chat needs a non-null, online and active match. Private
 * chat needs the receiver to be a friend and not blocked.
 */
namespace CoreNS
{
    public class ChatValidator : IChatValidator
    {
        public ChatValidator()
        {
        }

        [Inject]
        public IMatchManager matchManager { get; set; }

        public bool AllowSendMatchMessages(IMatch match)
        {
            if (match == null || !match.IsOnline() || !match.IsActive())
            {
                return false;
            }

            return true;
        }

        public bool AllowSendPrivateMessageToPlayer(ISessionPlayer sender, IPlayer receiver)
        {
            return sender.IsFriend(receiver) && !sender.IsBlocked(receiver);
        }
    }
}
