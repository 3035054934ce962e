/*
 * Requests the online player list or the online player count, and delivers each result through the
 * given callback.
 */
namespace CoreNS
{
	public interface IOnlinePlayerProvider
	{
		void RequestOnlinePlayerIds (OnlinePlayerListCallback callback);
		void RequestCountOnlinePlayers (IntegerCallback callback); 
	}
}
