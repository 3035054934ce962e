/*
 * The system notification chat. It adds nothing to the base behaviour beyond identifying itself as
 * the notification chat.
 */
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class NotificationChat : AbstractChat
    {
        public NotificationChat(IEventDispatcher dispatcher) : base(dispatcher)
        {
            
        }

        public override bool IsNotificationChat()
        {
            return true;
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
            return false;
        }
    }
}
