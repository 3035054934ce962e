/*
 * Queues requests for match id lists and for running match counts, and dispatches a server request
 * event for each. It answers the queued callbacks when the matching Add or Set method is called
 * with the reply. Four buffers hold the four request kinds. Replies for last matches and user
 * matches answer only the requests whose last match id (and, for user matches, player ids) equal
 * the reply's, and remove only those. Running match lists and counts answer every queued request
 * and then empty their buffer. ClearBuffer drops all pending requests without calling them.
 */
namespace CoreNS
{
    using System.Collections.Generic;
    using strange.extensions.dispatcher.api;
    using strange.extensions.context.api;
    using strange.extensions.dispatcher.eventdispatcher.api;

    public class MatchListProvider: IMatchListProvider
    {
        List<MatchListBufferRequest> lastMatchesBuffer;
        List<MatchListBufferRequest> userMatchesBuffer;
        List<MatchListBufferRequest> runningMatchesBuffer;
        List<RunningMatchesCountBufferRequest> countBuffer;

        public MatchListProvider()
        {
            this.lastMatchesBuffer = new List<MatchListBufferRequest>();
            this.userMatchesBuffer = new List<MatchListBufferRequest>();
            this.runningMatchesBuffer = new List<MatchListBufferRequest>();
            this.countBuffer = new List<RunningMatchesCountBufferRequest>();
        }

        /// <summary>
        /// Must be injected before any Request method runs, because every request is dispatched
        /// through it.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public void RequestLastMatches(StringListCallback callback)
        {
            AddLastMatchRequestToBuffer(new MatchListBufferRequest(callback));
        }

        public void RequestLastMatches(StringListCallback callback, string lastMatchId)
        {
            AddLastMatchRequestToBuffer(new MatchListBufferRequest(callback, lastMatchId));
        }

        public void RequestUserMatches(StringListCallback callback, List<string> playerIds)
        {
            AddUserMatchRequestToBuffer(new MatchListBufferRequest(callback, playerIds));
        }

        public void RequestUserMatches(StringListCallback callback, List<string> playerIds, string lastMatchId)
        {
            AddUserMatchRequestToBuffer(new MatchListBufferRequest(callback, playerIds, lastMatchId));
        }

        public void RequestRunningMatches(StringListCallback callback)
        {
            AddRunningMatchesRequestToBuffer(new MatchListBufferRequest(callback));
        }

        /// <summary>
        /// The count event carries no payload, so a reply cannot be matched to one request and
        /// answers every queued count request at once.
        /// </summary>
        public void RequestCountRunningMatches(IntegerCallback callback)
        {
            this.countBuffer.Add(new RunningMatchesCountBufferRequest(callback));
            dispatcher.Dispatch("REQUEST_RUNNING_MATCH_COUNT_TO_SERVER");
        }

        /// <summary>
        /// A reply without a cursor answers only requests created without a last match id, because
        /// their LastMatchId is also the empty string.
        /// </summary>
        public void AddLastMatches(List<string> matchesIds)
        {
            this.AddLastMatches(matchesIds, string.Empty);
        }

        public void AddLastMatches(List<string> matchesIds, string lastMatchId)
        {
            // Answered requests are gathered first and removed after the loop, since
            // lastMatchesBuffer cannot be changed while foreach walks it. Example: with queued
            // cursors "" and "m5", a reply for "m5" invokes and removes only the second request.
            List<MatchListBufferRequest> delete = new List<MatchListBufferRequest>();

            foreach (MatchListBufferRequest request in this.lastMatchesBuffer)
            {
                if(this.InvokeLastMatchesCallback(request, matchesIds, lastMatchId))
                {
                    delete.Add(request);
                }
            }

            foreach (MatchListBufferRequest request in delete)
            {
                this.lastMatchesBuffer.Remove(request);
            }
        }

        public void AddUserMatches(List<string> matchesIds, List<string> playerIds)
        {
            this.AddUserMatches(matchesIds, playerIds, string.Empty);
        }

        public void AddUserMatches(List<string> matchesIds, List<string> playerIds, string lastMatchId)
        {
            List<MatchListBufferRequest> delete = new List<MatchListBufferRequest>();

            foreach (MatchListBufferRequest request in this.userMatchesBuffer)
            {
                // Both the player ids and the cursor must match. A reply for {p1,p2} with no
                // cursor answers a request for {p2,p1} without a cursor, but not a request for
                // {p1}.
                if (this.InvokeUserMatchesCallback(request, matchesIds, playerIds, lastMatchId))
                {
                    delete.Add(request);
                }
            }

            foreach (MatchListBufferRequest request in delete)
            {
                this.userMatchesBuffer.Remove(request);
            }
        }

        /// <summary>
        /// One reply answers every queued running match request with the same list.
        /// </summary>
        public void AddRunningMatches(List<string> matchesIds)
        {
            foreach (MatchListBufferRequest request in this.runningMatchesBuffer)
            {
                this.InvokeRunningMatchesCallback(request, matchesIds);
            }

            // Emptied after the loop rather than during it, so the foreach above walks an
            // unchanged list.
            this.runningMatchesBuffer.Clear();
        }

        /// <summary>
        /// Same pattern as running matches: each queued count callback receives count, and then the
        /// count buffer is emptied.
        /// </summary>
        public void SetRunningMatchesCount(int count)
        {
            foreach (RunningMatchesCountBufferRequest request in this.countBuffer)
            {
                this.InvokeCountRunningMatchesCallback(request, count);
            }
            ClearCountBuffer();
        }

        public void ClearBuffer()
        {
            this.lastMatchesBuffer.Clear();
            this.userMatchesBuffer.Clear();
            this.runningMatchesBuffer.Clear();
            this.ClearCountBuffer();
        }

        public void ClearCountBuffer()
        {
            this.countBuffer.Clear();
        }

        /// <summary>
        /// The request object itself is the event payload, so its cursor and player ids travel with
        /// the event.
        /// </summary>
        private void AddLastMatchRequestToBuffer(MatchListBufferRequest request)
        {
            this.lastMatchesBuffer.Add(request);
            dispatcher.Dispatch("REQUEST_MATCH_LIST_TO_SERVER", request);
        }

        private void AddUserMatchRequestToBuffer(MatchListBufferRequest request)
        {
            this.userMatchesBuffer.Add(request);
            // Uses the same event name as last match requests; only the payload differs, here
            // carrying player ids.
            dispatcher.Dispatch("REQUEST_MATCH_LIST_TO_SERVER", request);
        }

        private void AddRunningMatchesRequestToBuffer(MatchListBufferRequest request)
        {
            this.runningMatchesBuffer.Add(request);
            // Running matches use their own event name, and the payload request has neither a
            // cursor nor player ids.
            dispatcher.Dispatch("REQUEST_RUNNING_MATCH_LIST_TO_SERVER", request);
        }

        private bool InvokeLastMatchesCallback(MatchListBufferRequest request, List<string> matchesIds, string lastMatchId)
        {
            bool invoked = false;

            if (request.LastMatchId.Equals(lastMatchId))
            {
                request.Callback.Invoke(matchesIds);
                invoked = true;
            }

            return invoked;
        }

        private bool InvokeUserMatchesCallback(MatchListBufferRequest request, List<string> matchesIds, List<string> playerIds, string lastMatchId)
        {
            bool invoked = false;

            if (request.HasSamePlayerIds(playerIds) && request.LastMatchId.Equals(lastMatchId))
            {
                request.Callback.Invoke(matchesIds);
                invoked = true;
            }

            return invoked;
        }

        private void InvokeRunningMatchesCallback(MatchListBufferRequest request, List<string> matchesIds)
        {
            request.Callback.Invoke(matchesIds);
        }

        private void InvokeCountRunningMatchesCallback(RunningMatchesCountBufferRequest request, int count)
        {
            request.Callback.Invoke(count);
        }
    }
}
