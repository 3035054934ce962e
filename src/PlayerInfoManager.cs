/*
 * Caches player DTOs received from the server and answers requests for player info by id or by
 * username. A cached entry younger than the requested duration is served at once through a
 * PLAYER_INFO_READY dispatch. Any other key is sent to the server through the context dispatcher,
 * unless an identical request went out within the pending timeout. AddPlayersDtos is the path for
 * server replies: it fills the cache, clears the pending markers and fires ready. Status, zone and
 * score updates change cached DTOs in place and raise PLAYER_INFO_UPDATED. The session player and
 * the staff name are always treated as ready.
 */
using System;
using System.Collections.Generic;

using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
	public class PlayerInfoManager : IPlayerInfoManager
	{
		/// <summary>
		/// Durations are in seconds and are compared with the age of a cache entry: 10 * 60 = 600
		/// and 2 * 60 = 120. With 0, every cached entry counts as expired, which forces a refetch.
		/// </summary>
		public const int LONG_TERM_DATA = 10 * 60;
		public const int SHORT_TERM_DATA = 2 * 60;
		public const int NEW_TERM_DATA = 0;

		/// <summary>
		/// A pending request older than this many seconds is considered lost and may be sent again.
		/// </summary>
		private const int PENDING_REQUEST_TIMEOUT_SECONDS = 40;

		// Info

		private List<InfoCache<PlayerDto>> cache;
		//Pending requests
		private Dictionary<string, DateTime> pendingRequestById;
		/// <summary>
		/// Maps each username to the time its request was sent; pendingRequestById does the same
		/// for ids.
		/// </summary>
		private Dictionary<string, DateTime> pendingRequestByUsername;
		/// <summary>
		/// Search strings sent to the server whose answer has not yet arrived.
		/// </summary>
		private HashSet<string> pendingRequestByNameMatch;

		/// <summary>
		/// The context dispatcher carries server requests and PLAYER_INFO_UPDATED; the injected
		/// dispatcher below carries PLAYER_INFO_READY and PLAYER_NAMES_MATCH_READY to the listeners
		/// registered through this class.
		/// </summary>
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { set; get; }

		[Inject]
		public IEventDispatcher dispatcher { set; get; }

		[Inject]
		public IPlayerFactory playerFactory { set; get; }

		[Inject]
		public ISession session { set; get; }

		[Inject]
		public IZoneConfiguration zoneConfiguration { set; get; }

		public PlayerInfoManager ()
		{
			cache = new List<InfoCache<PlayerDto>> ();
			pendingRequestById = new Dictionary<string, DateTime>();
			pendingRequestByUsername = new Dictionary<string, DateTime>();
			pendingRequestByNameMatch = new HashSet<string> ();
		}

		public void RequestPlayerInfoByIds (List<string> playerIds)
		{
			RequestPlayerInfoByIds (playerIds, LONG_TERM_DATA);
		}

		/// <summary>
		/// A fresh id fires ready at once, and the rest are batched into one server request. A
		/// duplicate id in the list is not sent twice: the first copy records a pending time, so
		/// the second sees an existing request 0 seconds old.
		/// </summary>
		public void RequestPlayerInfoByIds (List<string> playerIds, int dataDuration)
		{
			List<String> idsToRequest = new List<string> ();
			foreach (string playerId in playerIds) {
				if (IsPlayerInfoReady (playerId, dataDuration)) {
					DispatchPlayerReady (playerId);
				} else {
					idsToRequest.Add (playerId);
				}
			}

			RequestIdsToServer (idsToRequest);
		}

		public void RequestPlayerInfoByUsernames (List<string> usernames)
		{
			RequestPlayerInfoByUsernames (usernames, LONG_TERM_DATA);
		}

		public void RequestPlayerInfoByUsernames(List<string> usernames, int dataDuration){
			List<String> namesToRequest = new List<string> ();
			foreach (string username in usernames) {
				if(IsPlayerInfoReadyByName(username, dataDuration)){

					DispatchPlayerReadyByName(username);

				} else {
					namesToRequest.Add (username);
				}
			}

			RequestUsernamesToServer (namesToRequest);
		}

		/// <summary>
		/// There is no pending check, so the search is sent again even if the same string is
		/// already waiting.
		/// </summary>
		public void RequestPlayerInfoByUsernameMatch(string usernameMatch){
			pendingRequestByNameMatch.Add (usernameMatch);
			RequestNameMatchToServer (usernameMatch);
		}

		public void AddPlayersDtos (List<PlayerDto> playersDtos)
		{
			foreach (PlayerDto playerDto in playersDtos) {
				AddPlayerDto (playerDto);
			}
		}

		public void AddListenerToPlayerInfoReady (EventCallback callback)
		{
			dispatcher.AddListener ("PLAYER_INFO_READY", callback);
		}

		public void AddListenerToPlayerNamesMatchReady (EventCallback callback) 
		{
			dispatcher.AddListener ("PLAYER_NAMES_MATCH_READY", callback);
		}

		/// <summary>
		/// onlineUserIds and playersStatus are parallel lists matched by index. For example, ids
		/// [a, b] with statuses [x, y] give cached player b status y, and any cached player not in
		/// the list gets "of". An update is dispatched only when the status actually changes.
		/// </summary>
		public void UpdatePlayersOnlineStatus (List<string> onlineUserIds, List<string> playersStatus)
		{
			cache.ForEach (node => {
				PlayerDto playerDto = node.Data;
				string oldStatus = playerDto.playerStatus.status;

				if(onlineUserIds.Contains(playerDto.userId)) {
					playerDto.playerStatus.status = playersStatus[onlineUserIds.IndexOf(playerDto.userId)];
				} else {
					playerDto.playerStatus.status = "of";
				}

				if(!oldStatus.Equals(playerDto.playerStatus.status)){
					DispatchPlayerInfoUpdate(playerDto);
				}
			});
		}

		/// <summary>
		/// An unknown userId is ignored. A known one always dispatches an update, even when the
		/// status is unchanged.
		/// </summary>
		public void UpdatePlayerOnlineStatus (string userId, string playerStatus)
		{
			InfoCache<PlayerDto> infoCache = cache.Find (node => {
				return node.Data.userId.Equals (userId);
			});

			if (infoCache == null) {
				return;
			}

			infoCache.Data.playerStatus.status = playerStatus;
			DispatchPlayerInfoUpdate (infoCache.Data);
		}

		public void UpdatePlayerZoneAlias (string userId, string zoneAlias){
			InfoCache<PlayerDto> infoCache = cache.Find (node => {
				return node.Data.userId.Equals (userId);
			});

			if (infoCache == null) {
				return;
			}

			infoCache.Data.zoneAlias = zoneAlias;
			DispatchPlayerInfoUpdate (infoCache.Data);
		}

		/// <summary>
		/// Writes the score into the entry for the app's zone, creating that entry if the player
		/// has none, and dispatches once for each cached node that matches.
		/// </summary>
		public void UpdatePlayerScores(string userId, int score){
			cache.ForEach (node => {
				PlayerDto playerDto = node.Data;
				if(playerDto.userId.Equals(userId)){
					ScoreDto scoreDto = playerDto.scores.Find(scoreNode => {
						return scoreNode.zoneAlias.Equals(zoneConfiguration.AppZone);
					});

					if (scoreDto == null) {
						scoreDto = new ScoreDto ();
						scoreDto.zoneAlias = zoneConfiguration.AppZone;
						playerDto.scores.Add (scoreDto);
					}

					scoreDto.amount = score;
					DispatchPlayerInfoUpdate (playerDto);
				}
			});
		}

		/// <summary>
		/// A reply whose search string is not pending, because it was never requested or was
		/// already answered, is dropped. Removing the string first means a second reply for it is
		/// dropped too.
		/// </summary>
		public void AddPlayerIdsMatchRequest(string playerNameMatchId, List<string> playerIds){
			if (!pendingRequestByNameMatch.Contains (playerNameMatchId)) {
				return;
			}

			pendingRequestByNameMatch.Remove (playerNameMatchId);

			dispatcher.Dispatch ("PLAYER_NAMES_MATCH_READY", new PlayerIdsNameMatchEvent (playerIds, playerNameMatchId));
		}

		private void DispatchPlayerInfoUpdate (PlayerDto playerDto)
		{
			contextDispatcher.Dispatch ("PLAYER_INFO_UPDATED", playerFactory.CreatePlayer (playerDto));
		}

		/// <summary>
		/// The pending markers for both id and username are cleared, so later requests for this
		/// player are not suppressed. An existing entry is replaced by a new InfoCache that wraps
		/// this DTO, which then decides expiry.
		/// </summary>
		private void AddPlayerDto(PlayerDto playerDto){
			InfoCache<PlayerDto> infoCache = findPlayerInfoCache(playerDto.userId);
			pendingRequestById.Remove (playerDto.userId);
			pendingRequestByUsername.Remove (playerDto.username);

			if (infoCache == null) {
				AddToCache (playerDto);
			} else {
				UpdateCacheDatetime (playerDto);
			}

			DispatchPlayerReady (playerDto.userId);
		}

		/// <summary>
		/// The session player id counts as ready even with no cache entry, because
		/// DispatchPlayerReady serves it from the session.
		/// </summary>
		private bool IsPlayerInfoReady (string playerId, int dataDuration)
		{
			bool isReady = true;
			InfoCache<PlayerDto> playerInfoCache = findPlayerInfoCache (playerId);

			if(HasExpired(playerInfoCache, dataDuration)){
				isReady = false;
			}

			if(IsSessionPlayerId(playerId)) {
				return true;
			}

			return isReady;
		}

		/// <summary>
		/// The session player's name and the staff name count as ready without a cache entry, since
		/// DispatchPlayerReadyByName builds them from other sources.
		/// </summary>
		private bool IsPlayerInfoReadyByName (string username, int dataDuration)
		{
			bool isReady = true;
			InfoCache<PlayerDto> playerInfoCache = findPlayerInfoCacheByUsername (username);

			if(HasExpired(playerInfoCache, dataDuration)){
				isReady = false;
			}

			if(IsSessionPlayerName(username)) {
				return true;
			}

			if(IsSystemPlayerName(username)) {
				return true;
			}

			return isReady;
		}

		/// <summary>
		/// A missing entry counts as expired. Age is truncated to whole seconds before the
		/// comparison, so with a duration of 120 an entry 119.9 seconds old (119) is still fresh,
		/// and one 120 seconds old is expired.
		/// </summary>
		private bool HasExpired(InfoCache<PlayerDto> playerInfoCache, int dataDuration){
			if (playerInfoCache == null) {
				return true;
			}

			bool hasExpired = false;
			double elapsedTimeSeconds = (int)DateTime.Now.Subtract(playerInfoCache.CreatedAt).TotalSeconds;

			if (elapsedTimeSeconds >= dataDuration) {
				hasExpired = true;
			}

			return hasExpired;
		}

		private void AddToCache (PlayerDto playerDto)
		{
			cache.Add (new InfoCache<PlayerDto> (playerDto));
		}

		private void RemoveFromCache (PlayerDto playerDto)
		{
			InfoCache<PlayerDto> infoCache = findPlayerInfoCache (playerDto.userId);
			cache.Remove (infoCache);
		}

		/// <summary>
		/// The entry is removed and then re-added, so the replacement goes to the end of the list.
		/// </summary>
		private void UpdateCacheDatetime (PlayerDto playerDto)
		{
			RemoveFromCache (playerDto);
			AddToCache (playerDto);
		}

		/// <summary>
		/// Linear search that returns the first entry with the id, or null.
		/// </summary>
		private InfoCache<PlayerDto> findPlayerInfoCache (string playerId)
		{
			return cache.Find (matchInfoCacheNode => {
				return matchInfoCacheNode.Data.userId.Equals (playerId);
			});
		}

		private InfoCache<PlayerDto> findPlayerInfoCacheByUsername (string username)
		{
			return cache.Find (matchInfoCacheNode => {
				return matchInfoCacheNode.Data.username.Equals (username);
			});
		}

		/// <summary>
		/// For any other id, a cache entry is expected to exist; the callers reach this only after
		/// a freshness check or a fresh insert. Such players also fire PLAYER_INFO_UPDATED before
		/// PLAYER_INFO_READY, which the by-name path does not do.
		/// </summary>
		private void DispatchPlayerReady (string playerId)
		{
			IPlayer player;

			if(IsSessionPlayerId(playerId)) {
				player = session.Player;
			} else {
				PlayerDto playerDto = findPlayerInfoCache (playerId).Data;

				player = playerFactory.CreatePlayer (playerDto);
				DispatchPlayerInfoUpdate (playerDto);
			}

			dispatcher.Dispatch ("PLAYER_INFO_READY", player);
		}

		private void DispatchPlayerReadyByName (string username)
		{
			IPlayer player;

			if(IsSessionPlayerName(username)) {
				player = session.Player;
			} else if(IsSystemPlayerName(username)) {
				player = new SystemPlayer();
			} else {
				PlayerDto playerDto = findPlayerInfoCacheByUsername (username).Data;

				player = playerFactory.CreatePlayer (playerDto);
			}

			dispatcher.Dispatch ("PLAYER_INFO_READY", player);
		}

		/// <summary>
		/// A timestamp is recorded before dispatching. A repeat within the timeout is skipped: one
		/// sent 40 seconds ago is still pending, and one sent 41 seconds ago is sent again. Nothing
		/// is dispatched when every id was skipped.
		/// </summary>
		private void RequestIdsToServer (List<String> idsToRequest)
		{
			bool existingRequest;
			bool timedOutRequest;
			double elapsedTimeSeconds;
			List<String> idsToRealRequest = new List<string> ();

			foreach (string playerIdToRequest in idsToRequest) {
				timedOutRequest = false;
				existingRequest = pendingRequestById.ContainsKey(playerIdToRequest);

				if(existingRequest){
					elapsedTimeSeconds = (int)DateTime.Now.Subtract(pendingRequestById[playerIdToRequest]).TotalSeconds;
					if(elapsedTimeSeconds > PENDING_REQUEST_TIMEOUT_SECONDS) {
						timedOutRequest = true;
					}
				}

				if (!existingRequest || timedOutRequest) {
					pendingRequestById[playerIdToRequest] = DateTime.Now;
					idsToRealRequest.Add (playerIdToRequest);
				}
			}

			if(idsToRealRequest.Count > 0) {
				contextDispatcher.Dispatch ("REQUEST_PLAYER_INFO_TO_SERVER", idsToRealRequest);
			}
		}

		/// <summary>
		/// Uses the same dedupe and timeout rules as RequestIdsToServer, keyed by username.
		/// </summary>
		private void RequestUsernamesToServer (List<String> namesToRequest)
		{
			bool existingRequest;
			bool timedOutRequest;
			double elapsedTimeSeconds;
			List<String> namesToRealRequest = new List<string> ();

			foreach (string nameToRequest in namesToRequest) {
				timedOutRequest = false;
				existingRequest = pendingRequestByUsername.ContainsKey(nameToRequest);

				if(existingRequest){
					elapsedTimeSeconds = (int)DateTime.Now.Subtract(pendingRequestByUsername[nameToRequest]).TotalSeconds;
					if(elapsedTimeSeconds > PENDING_REQUEST_TIMEOUT_SECONDS) {
						timedOutRequest = true;
					}
				}

				if (!existingRequest || timedOutRequest) {
					pendingRequestByUsername[nameToRequest] = DateTime.Now;
					namesToRealRequest.Add (nameToRequest);
				}
			}

			if(namesToRealRequest.Count > 0) {
				contextDispatcher.Dispatch ("REQUEST_PLAYER_INFO_TO_SERVER_BY_USERNAME", namesToRealRequest);
			}
		}

		private void RequestNameMatchToServer(string usernameMatch){
			contextDispatcher.Dispatch ("REQUEST_PLAYER_IDS_TO_SERVER_BY_USERNAME_MATCH", usernameMatch);
		}

		/// <summary>
		/// With no session player, nothing matches.
		/// </summary>
		private bool IsSessionPlayerId(string playerId){
			return session.Player != null && session.Player.UserId.Equals (playerId);
		}

		private bool IsSessionPlayerName(string username){
			return session.Player != null && session.Player.Username.Equals (username);
		}

		/// <summary>
		/// Case-sensitive comparison against one fixed name; that name is answered with a new
		/// SystemPlayer instead of a cache lookup.
		/// </summary>
		private bool IsSystemPlayerName(string username){
			return "CASUAL ARENA STAFF".Equals(username);
		}
	}
}
