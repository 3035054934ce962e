/*
 * Queues moderator notifications and pops the pending notifications back out as a list.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface INotificationManager
	{
		void PushModeratorNotification(ModeratorNotification notification);
		List<INotification> PopNotifications();
	}
}
