/*
 * Queues moderator notifications until a caller takes them all at once.
 */
namespace CoreNS
{
    using System.Collections.Generic;

    public class NotificationManager : INotificationManager
    {
        List<INotification> notifications;

        public NotificationManager()
        {
            notifications = new List<INotification>();
        }

        public void PushModeratorNotification(ModeratorNotification notification)
        {
            this.notifications.Add(notification);
        }

        /// <summary>
        /// Returns a copy of the queue and then empties it, so each notification is handed out
        /// once. With nothing queued it returns an empty list.
        /// </summary>
        public List<INotification> PopNotifications()
        {
            List<INotification> ret = this.notifications.GetRange(0, this.notifications.Count);
            this.notifications.Clear();
            return ret;
        }
    }
}
