/*
 * Serves player-info lookups by id, by username and by username match through a player info
 * manager, buffering requests until the manager's events complete them. Each player-info-ready
 * event carries one player, who is offered to every buffered request. A request whose wanted
 * players are all present gets its callback and leaves the buffer. A username-match result becomes
 * a follow-up lookup by the matched ids, so the match callbacks fire only after that second round
 * of player events.
 */
using System;
using System.Collections.Generic;
using strange.framework.api;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class PlayerInfoProvider : IPlayerInfoProvider
	{	
		private List<PlayerInfoBufferRequest> requestBuffer;
		private List<PlayerInfoNameMatchBufferRequest> requestNameMatchBuffer;
		private IPlayerInfoManager playerInfoManager;
		
		[Construct]
		public PlayerInfoProvider(IPlayerInfoManager playerInfoManager)
		{
			this.requestBuffer = new List<PlayerInfoBufferRequest>();
			this.requestNameMatchBuffer = new List<PlayerInfoNameMatchBufferRequest>();
			this.playerInfoManager = playerInfoManager;
			// Both listeners route to OnPlayerReady, which branches on the event type string.
			this.playerInfoManager.AddListenerToPlayerInfoReady(OnPlayerReady);
			this.playerInfoManager.AddListenerToPlayerNamesMatchReady(OnPlayerReady);
		}
		

		public void RequestPlayerInfoList(List<string> playerIds, PlayerInfoCallback callback)
		{
			// Uses 600 as the default dataDurationInSeconds passed on to the manager.
			RequestPlayerInfoList(playerIds, callback, 600);	
		}
		
		public void RequestPlayerInfoList(List<string> playerIds, PlayerInfoCallback callback, int dataDurationInSeconds)
		{
			// An empty id list is answered at once with an empty list; nothing is buffered or
			// requested.
			if(playerIds.Count == 0) {
				callback.Invoke(new List<IPlayer>());
				return;
			}
			
			// Buffered before asking the manager, so a player event raised during that call can
			// already complete this request.
			this.requestBuffer.Add(new PlayerInfoBufferRequest(playerIds, new List<string>(), callback));
			this.playerInfoManager.RequestPlayerInfoByIds(playerIds, dataDurationInSeconds);
		}

		public void RequestPlayerInfoByUsernames(List<string> usernames, PlayerInfoCallback callback)
		{
			if(usernames.Count == 0) {
				callback.Invoke(new List<IPlayer>());
				return;
			}
			
			this.requestBuffer.Add(new PlayerInfoBufferRequest(new List<string>(), usernames, callback));
			this.playerInfoManager.RequestPlayerInfoByUsernames(usernames);
		}

		public void RequestPlayerInfoByUsernameMatch (string usernameMatch, PlayerInfoCallback callback)
		{
			this.requestNameMatchBuffer.Add(new PlayerInfoNameMatchBufferRequest(usernameMatch, callback));
			this.playerInfoManager.RequestPlayerInfoByUsernameMatch(usernameMatch);
		}
		
		public void ClearBuffer ()
		{
			// Only id and username requests are dropped; pending username-match requests stay
			// buffered.
			this.requestBuffer.Clear();
		}
		
		//////////////
		// API
		//////////////
		
		private void OnPlayerReady(IEvent evt)
		{	
			string eventType = (string)evt.type;
			
			if(eventType.Equals("PLAYER_INFO_READY")) {
				this.OnPlayerInfoReady(evt);
			}
			
			if(eventType.Equals("PLAYER_NAMES_MATCH_READY")) {
				this.OnPlayerNameMatchReady(evt);
			}
		}
	
		private void OnPlayerNameMatchReady (IEvent evt)
		{
			PlayerIdsNameMatchEvent playerIdsMatch = (PlayerIdsNameMatchEvent)evt.data;
			
			// Every pending search with the same match text is answered by this one result; two
			// searches for the same text each start a lookup of the same ids.
			List<PlayerInfoNameMatchBufferRequest> matchList = this.requestNameMatchBuffer.FindAll(delegate(PlayerInfoNameMatchBufferRequest requestNode) {
				return requestNode.UsernameMatch.Equals(playerIdsMatch.UsernameMatch);
			});
			
			matchList.ForEach(delegate(PlayerInfoNameMatchBufferRequest requestNode) {
				this.RequestPlayerInfoList(playerIdsMatch.PlayerIds, requestNode.Callback);
			});
			
			// Removal comes after the follow-up lookups are issued; a match with no ids calls back
			// at once with an empty list through RequestPlayerInfoList.
			this.requestNameMatchBuffer.RemoveAll(delegate(PlayerInfoNameMatchBufferRequest requestNode) {
				return requestNode.UsernameMatch.Equals(playerIdsMatch.UsernameMatch);
			});
		}
		
		private void OnPlayerInfoReady (IEvent evt)
		{
			IPlayer player = (IPlayer)evt.data;
			
			List<PlayerInfoBufferRequest> readyRequests = new List<PlayerInfoBufferRequest>();
			
			foreach(PlayerInfoBufferRequest requestNode in new List<PlayerInfoBufferRequest>(this.requestBuffer)) 
			{
				// AddPlayer ignores the player for requests that did not ask for it, so one event
				// can complete several requests at once.
				requestNode.AddPlayer(player);
				
				if(this.InvokeCallbackWhenIsReady(requestNode)) {
					readyRequests.Add(requestNode);
				}
			}
			
			// Removal happens after the loop, which iterates over a copy of requestBuffer so
			// callbacks may add or clear requests.
			foreach(PlayerInfoBufferRequest request in readyRequests) 
			{
				this.requestBuffer.Remove(request);
			}
		}
		
		/// <summary>
		/// Runs the callback with the gathered players once every wanted entry is matched, and
		/// returns true so the caller removes the request.
		/// </summary>
		private bool InvokeCallbackWhenIsReady(PlayerInfoBufferRequest playerInfoRequest)
		{
			if(!playerInfoRequest.AreAllPlayersReady()) {
				return false;
			}
					
			playerInfoRequest.Callback.Invoke(playerInfoRequest.Players);
			
			return true;
		}		
	}
}
