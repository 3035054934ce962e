/*
 * Fetches player info lists by ids, by usernames or by a partial username match, and hands each
 * result to a PlayerInfoCallback. One overload adds a data duration in seconds, and ClearBuffer
 * drops buffered state.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPlayerInfoProvider
	{
		void RequestPlayerInfoList (List<string> playerIds, PlayerInfoCallback callback);
		void RequestPlayerInfoList (List<string> playerIds, PlayerInfoCallback callback, int dataDurationInSeconds);
		void RequestPlayerInfoByUsernames (List<string> usernames, PlayerInfoCallback callback);
		void RequestPlayerInfoByUsernameMatch (string usernameMatch, PlayerInfoCallback callback);
		void ClearBuffer ();
	}
}
