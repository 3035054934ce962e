/*
 * Buffers highscore and ranking requests until the server and player info can answer them. Each
 * Request method builds a HighscoreBufferRequest, adds it to requestBuffer and dispatches it on
 * the context dispatcher. AddResponse binds a matching server response, and when that response
 * names players it asks playerInfoManager for them. OnPlayerReady, subscribed in init, feeds each
 * resolved player to every pending request and fires the callbacks whose scores are all ready.
 * Ranking requests take a shorter path: AddRankingResponse invokes the matching entry and drops
 * it.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class HighscoreProvider : IHighscoreProvider
    {
        [Inject] public IPlayerInfoManager playerInfoManager { get; set; }
        [Inject(ContextKeys.CONTEXT_DISPATCHER)] public IEventDispatcher contextDispatcher { get; set; }
        /// <summary>
        /// Pending highscore requests. An entry leaves only after its callback fires, after a
        /// player-free response, or when ClearBuffer runs.
        /// </summary>
        private List<HighscoreBufferRequest> requestBuffer;
        /// <summary>
        /// Pending ranking requests, matched against responses by user id.
        /// </summary>
        private List<RankingBufferRequest> requestRankingBuffer;

        public HighscoreProvider()
        {
            requestBuffer = new List<HighscoreBufferRequest>();
            requestRankingBuffer = new List<RankingBufferRequest>();
            this.playerInfoManager = playerInfoManager;
        }

        /// <summary>
        /// Runs after injection, because injected properties are not yet set while the constructor
        /// runs; it subscribes OnPlayerReady to player-info events.
        /// </summary>
        [PostConstruct]
        public void init()
        {
            playerInfoManager.AddListenerToPlayerInfoReady(OnPlayerReady);
        }

        /// <summary>
        /// The eight Request methods below differ only in the factory that builds the request:
        /// total, last month, country or friends, each by starting index or by player id.
        /// </summary>
        public void RequestTotalByIndex(long fromIndex, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateTotalByIndexRequest(fromIndex, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestMonthByIndex(long fromIndex, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateLastMonthByIndexRequest(fromIndex, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestCountryByIndex(ILocation location, long fromIndex, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateCountryByIndexRequest(location, fromIndex, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestFriendByIndex(string playerId, long fromIndex, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateFriendsByIndexdRequest(playerId, fromIndex, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestTotalByPlayerId(string playerId, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateTotalByPlayerIdRequest(playerId, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestMonthByPlayerId(string playerId, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateLastMonthByPlayerIdRequest(playerId, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestCountryByPlayerId(ILocation location, string playerId, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateCountryByPlayerIdRequest(location, playerId, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestFriendByPlayerId(string playerId, HighscoreCallback callback)
        {
            HighscoreBufferRequest request = HighscoreBufferRequest.CreateFriendsByPlayerIdRequest(playerId, callback);
            UpdateBufferAndDispatchRequest(request);
        }

        public void RequestRanking(IPlayer player, RankingCallback callback)
        {
            UpdateRakingBufferAndDispatchRequest(new RankingBufferRequest(player, callback));
        }

        /// <summary>
        /// Walks a copy of the buffer so that removals cannot break the foreach. A response with no
        /// player ids completes its request at once. Otherwise the request stays buffered, the ids
        /// go to playerInfoManager, and the answers arrive later through OnPlayerReady. Every
        /// matching request is bound, so more than one pending request can take the same response.
        /// </summary>
        public void AddResponse(HighscoreResponse response)
        {
            List<HighscoreBufferRequest> requestToRemove = new List<HighscoreBufferRequest>();
            List<HighscoreBufferRequest> clonedRequestBuffer = CloneBuffer();

            foreach (HighscoreBufferRequest request in clonedRequestBuffer)
            {
                if (request.Match(response))
                {
                    request.BindResponse(response);

                    // In this branch the request is removed whether or not
                    // InvokeCallbackWhenIsReady fired its callback.
                    if (response.GetPlayerIds().Count == 0)
                    {
                        InvokeCallbackWhenIsReady(request);
                        requestToRemove.Add(request);
                    }
                    else
                    {
                        // Each matching request triggers its own player-info lookup, so the same
                        // ids can be asked for more than once.
                        RequestPlayerInfoList(response.GetPlayerIds());
                    }
                }
            }

            foreach (HighscoreBufferRequest request in requestToRemove)
            {
                requestBuffer.Remove(request);
            }
        }

        /// <summary>
        /// Removal waits until after the loop over a copy, as in AddResponse. A ranking with no
        /// matching request is ignored and invokes nothing.
        /// </summary>
        public void AddRankingResponse(IUserRanking userRanking)
        {
            List<RankingBufferRequest> clonedRequestBuffer = CloneRankingBuffer();
            List<RankingBufferRequest> requestToRemove = new List<RankingBufferRequest>();

            foreach (RankingBufferRequest request in clonedRequestBuffer)
            {
                if (request.InvokeIfMatches(userRanking))
                {
                    requestToRemove.Add(request);
                }
            }

            foreach (RankingBufferRequest request in requestToRemove)
            {
                requestRankingBuffer.Remove(request);
            }
        }

        /// <summary>
        /// Drops every pending request of both kinds without invoking any callback, so later
        /// responses for them match nothing.
        /// </summary>
        public void ClearBuffer()
        {
            requestBuffer.Clear();
            requestRankingBuffer.Clear();
        }

        /// <summary>
        /// Shallow copy: the new list holds the same request objects, so changes made through it
        /// reach the buffered requests.
        /// </summary>
        private List<HighscoreBufferRequest> CloneBuffer()
        {
            List<HighscoreBufferRequest> cloned = new List<HighscoreBufferRequest>();

            foreach (HighscoreBufferRequest request in requestBuffer)
            {
                cloned.Add(request);
            }

            return cloned;
        }


        private List<RankingBufferRequest> CloneRankingBuffer()
        {
            List<RankingBufferRequest> cloned = new List<RankingBufferRequest>();

            foreach (RankingBufferRequest request in requestRankingBuffer)
            {
                cloned.Add(request);
            }

            return cloned;
        }

        /// <summary>
        /// Adds to the buffer before dispatching, so a response handled synchronously during
        /// Dispatch still finds the request.
        /// </summary>
        private void UpdateBufferAndDispatchRequest(HighscoreBufferRequest request)
        {
            requestBuffer.Add(request);
            contextDispatcher.Dispatch("REQUEST_HIGHSCORES_TO_SERVER", request);
        }

        private void UpdateRakingBufferAndDispatchRequest(RankingBufferRequest request)
        {
            requestRankingBuffer.Add(request);
            contextDispatcher.Dispatch("REQUEST_RANKING_TO_SERVER", request);
        }

        /// <summary>
        /// evt.data is cast to IPlayer, so the event must carry one. The player goes to AddPlayer
        /// on every pending request, and whether the player belongs there is left to the request.
        /// </summary>
        private void OnPlayerReady(IEvent evt)
        {
            IPlayer playerResolved = (IPlayer)evt.data;
            List<HighscoreBufferRequest> requestToRemove = new List<HighscoreBufferRequest>();
            List<HighscoreBufferRequest> clonedRequestBuffer = CloneBuffer();

            foreach (HighscoreBufferRequest request in clonedRequestBuffer)
            {
                request.AddPlayer(playerResolved);

                if (InvokeCallbackWhenIsReady(request))
                {
                    requestToRemove.Add(request);
                }
            }

            foreach (HighscoreBufferRequest request in requestToRemove)
            {
                requestBuffer.Remove(request);
            }
        }

        /// <summary>
        /// Returns true only when the callback fired, which tells OnPlayerReady to drop the
        /// request.
        /// </summary>
        private bool InvokeCallbackWhenIsReady(HighscoreBufferRequest request)
        {
            if (!request.AreAllHighscoresReady())
            {
                return false;
            }

            request.Callback.Invoke(request.CreateHighscores());
            return true;
        }

        private void RequestPlayerInfoList(List<string> playerIds)
        {
            playerInfoManager.RequestPlayerInfoByIds(playerIds);
        }
    }
}
