/*
 * Caches MatchDto records by id and announces each one as ready with MATCH_INFO_READY.
 * RequestMatchesInfo answers cached ids at once and sends the rest as one list in a
 * REQUEST_MATCH_INFO_TO_SERVER event on the context dispatcher. AddMatchesDtos then stores each
 * received DTO and fires its ready event. The manager only adds to the cache, so the first DTO
 * stored for an id is the one served later.
 */
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    /// <summary>
    /// Wraps a value with the local time at which it was cached.
    /// </summary>
    public class InfoCache<T>
    {
        private System.DateTime createdAt;
        private T data;

        public InfoCache(T data)
        {
            createdAt = System.DateTime.Now;
            this.data = data;
        }

        public System.DateTime CreatedAt
        {
            get
            {
                return createdAt;
            }
        }

        public T Data
        {
            get
            {
                return data;
            }
        }
    }

    public class MatchInfoManager : IMatchInfoManager
    {
        private List<InfoCache<MatchDto>> cache;

        public MatchInfoManager()
        {
            cache = new List<InfoCache<MatchDto>>();
        }

        [Inject]
        public IEventDispatcher dispatcher { get; set; }

        /// <summary>
        /// Requests go out on the context-wide dispatcher; ready events go out on the injected
        /// local one, which AddListener subscribes to.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }

        public void RequestMatchesInfo(System.Collections.Generic.List<string> matchesIds)
        {
            List<string> requestedMatches = new List<string>();

            foreach (string matchesId in matchesIds)
            {
                // Ids that are already cached are dispatched synchronously here, before any server
                // request.
                if (IsMatchInfoReady(matchesId))
                {
                    DispatchMatchReady(matchesId);
                }
                else
                {
                    requestedMatches.Add(matchesId);
                }
            }

            // No request is sent when every id was already cached.
            if(requestedMatches.Count > 0){
                contextDispatcher.Dispatch("REQUEST_MATCH_INFO_TO_SERVER", requestedMatches);
            }
        }

        public void AddMatchesDtos(System.Collections.Generic.List<MatchDto> matchesDtos)
        {
            foreach (MatchDto matchDto in matchesDtos)
            {
                AddMatchDto(matchDto);
            }
        }

        public void AddListener(EventCallback callback)
        {
            dispatcher.AddListener(MatchEvents.MATCH_INFO_READY, callback);
        }

        //-------------------------------------------------
        // Helpers
        //-------------------------------------------------
        private void AddMatchDto(MatchDto matchDto){
            InfoCache<MatchDto> matchInfoCache = findMatchInfoCache(matchDto.id); 
            // A DTO whose id is already cached is not stored again, but the ready event still
            // fires and carries the cached copy, not the new one.
            if(matchInfoCache == null){
                AddToCache(matchDto);
            }

            DispatchMatchReady(matchDto.id);
        }
        
        private void AddToCache(MatchDto playerDto){
            cache.Add(new InfoCache<MatchDto>(playerDto));
        }

        private bool IsMatchInfoReady(string matchId){
            bool isReady = true;

            InfoCache<MatchDto> matchInfoCache = findMatchInfoCache(matchId);

            if(matchInfoCache == null){
                isReady = false;
            }

            return isReady;
        }

        private InfoCache<MatchDto> findMatchInfoCache(string matchId){
            // Linear search that compares ids with string Equals; returns null when no entry
            // matches.
            InfoCache<MatchDto> matchInfoCache = cache.Find(matchInfoCacheNode => matchInfoCacheNode.Data.id.Equals(matchId));
            return matchInfoCache;
        }

        private void DispatchMatchReady(string matchId){
            // Callers make sure the id is cached first, because a null lookup would throw here.
            dispatcher.Dispatch(MatchEvents.MATCH_INFO_READY, findMatchInfoCache(matchId).Data);
        }
    }
}
