/*
 * Turns a list of match ids into match info objects. It asks the match manager for the match
 * records, then asks the player manager for the players of each record. Each call buffers a
 * MatchInfoBufferRequest. OnMatchReady and OnPlayerReady, subscribed in the constructor, feed
 * every pending request, and each request that completes has its callback invoked and is removed.
 * An empty id list is answered at once with an empty list and is never buffered.
 */
namespace CoreNS
{
    using System.Collections.Generic;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.api;
    using strange.extensions.dispatcher.eventdispatcher.api;

    public class MatchInfoProvider: IMatchInfoProvider
    {

        List<MatchInfoBufferRequest> requestBuffer;

        IMatchInfoManager matchInfoManager;

        IPlayerInfoManager playerInfoManager;

        /// <summary>
        /// The listeners are registered here, for the provider's whole lifetime. ClearBuffer later
        /// drops pending requests without calling their callbacks.
        /// </summary>
        [Construct]
        public MatchInfoProvider(IMatchInfoManager matchInfoManager, IPlayerInfoManager playerInfoManager)
        {
            this.requestBuffer = new List<MatchInfoBufferRequest>();

            this.matchInfoManager = matchInfoManager;
            this.playerInfoManager = playerInfoManager;

            this.matchInfoManager.AddListener(OnMatchReady);
            this.playerInfoManager.AddListenerToPlayerInfoReady(OnPlayerReady);
        }

        public void RequestMatchInfoList(List<string> matchesIds, MatchInfoCallback callback)
        {
            if(matchesIds.Count == 0)
            {
                callback.Invoke(new List<IMatchInfo>());

                return;
            }

            // The request is buffered before the match manager is asked, so if the manager answers
            // during the call, the record still finds the request.
            this.requestBuffer.Add(new MatchInfoBufferRequest(matchesIds, callback));
            this.matchInfoManager.RequestMatchesInfo(matchesIds);
        }

        public void ClearBuffer()
        {
            this.requestBuffer.Clear();
        }

        private void OnMatchReady(IEvent evt)
        {
            // The event payload is cast to MatchDto; a payload of any other type throws
            // InvalidCastException.
            MatchDto matchDto = (MatchDto)evt.data;

            // Player info is requested once per buffered request, so with two pending requests the
            // same ids are asked for twice. Iterates a copy: players already known complete (and
            // remove) a request inside the loop.
            this.requestBuffer.GetRange(0, this.requestBuffer.Count).ForEach(delegate(MatchInfoBufferRequest matchInfoRequest) {

                matchInfoRequest.AddMatchDto(matchDto);
                this.RequestPlayerInfoList(matchDto.playerIds);
            });
        }

        private void RequestPlayerInfoList(List<string> playerIds)
        {
            this.playerInfoManager.RequestPlayerInfoByIds(playerIds);
        }

        private void OnPlayerReady(IEvent evt)
        {
           IPlayer player = (IPlayer)evt.data;
           // Requests that complete are removed from requestBuffer inside the loop, and a List
           // must not change while ForEach walks it, so the loop runs over this copy.
           List<MatchInfoBufferRequest> requestBufferCopy = this.requestBuffer.GetRange(0, this.requestBuffer.Count);

            requestBufferCopy.ForEach(delegate(MatchInfoBufferRequest matchInfoRequest) {

                matchInfoRequest.AddMatchDto(player);

                if (this.InvokeCallbackWhenIsReady(matchInfoRequest))
                {
                    this.requestBuffer.Remove(matchInfoRequest);
                }
            });
        }

        /// <summary>
        /// Returns false while anything is missing. Otherwise it builds one MatchInfo per held
        /// record, each given the request's full player list. The records come in arrival order,
        /// not requested-id order. Returns true only after the callback has run.
        /// </summary>
        private bool InvokeCallbackWhenIsReady(MatchInfoBufferRequest matchInfoRequest)
        {
            if (!matchInfoRequest.AreAllMatchesReady())
            {
                return false;
            }
            List<IMatchInfo> matchesInfo = new List<IMatchInfo>();

            foreach (MatchDto matchDto in matchInfoRequest.MatchesDto)
            {
                matchesInfo.Add(new MatchInfo(matchDto, matchInfoRequest.Players));
            }

            matchInfoRequest.Callback.Invoke(matchesInfo);

            return true;
        }
    }
}
