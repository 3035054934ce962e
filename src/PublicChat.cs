/*
 * The public chat. It adds nothing to the base behaviour beyond identifying itself as the public
 * chat.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class PublicChat : AbstractChat
    {
        public PublicChat(IEventDispatcher dispatcher) : base(dispatcher)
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
            return false;
        }

        public override bool IsPublicChat()
        {
            return true;
        }
    }
}
