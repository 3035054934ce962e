/*
 * Requests player info by ids, by usernames or by a partial username match, and takes in the
 * resulting DTOs and matched id lists. Callers subscribe through event callbacks to learn when
 * player info or name matches are ready. Online status, zone alias and score can be updated per
 * user id.
 */
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public interface IPlayerInfoManager
	{
		void RequestPlayerInfoByIds (List<string> playerIds);
		/// <summary>
		/// The overload takes an extra int dataDuration. The provider's matching overload names its
		/// own parameter in seconds.
		/// </summary>
		void RequestPlayerInfoByIds (List<string> playerIds, int dataDuration);
		void RequestPlayerInfoByUsernames (List<string> usernames);
		void RequestPlayerInfoByUsernames (List<string> usernames, int dataDuration);
		void RequestPlayerInfoByUsernameMatch (string usernameMatch);
		void AddPlayersDtos (List<PlayerDto> playersDtos);
		/// <summary>
		/// Records the player ids found for one username match string.
		/// </summary>
		void AddPlayerIdsMatchRequest (string usernameMatch, List<string> playerIds);
		void AddListenerToPlayerInfoReady (EventCallback callback);
		void AddListenerToPlayerNamesMatchReady (EventCallback callback);
		void UpdatePlayersOnlineStatus (List<string> onlineUserIds, List<string> playersStatus);
		/// <summary>
		/// The singular form takes one user id and one status string, even though its first
		/// parameter has a plural name.
		/// </summary>
		void UpdatePlayerOnlineStatus (string onlineUserIds, string playerStatus);
		void UpdatePlayerZoneAlias (string userId, string zoneAlias);
		void UpdatePlayerScores (string userId, int score);
	}
}
