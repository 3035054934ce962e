/*
 * Holds one pending match list request: the callback to answer, the id of the last match already
 * seen, and the player ids the list is filtered by. The last match id defaults to an empty string
 * and the player ids to an empty list. The four constructors fill whichever part is not given with
 * these defaults. HasSamePlayerIds lets the provider match a server reply to the request that
 * asked for it.
 */
namespace CoreNS
{
    using System.Collections.Generic;

    public class MatchListBufferRequest
    {
        StringListCallback callback;
        string lastMatchId;
        List<string> playerIds;

        public MatchListBufferRequest(StringListCallback callback)
        {
            this.callback = callback;
            this.lastMatchId = string.Empty;
            this.playerIds = new List<string>();
        }

        public MatchListBufferRequest(StringListCallback callback, string lastMatchId)
        {
            this.callback = callback;
            this.lastMatchId = lastMatchId;
            this.playerIds = new List<string>();
        }

        public MatchListBufferRequest(StringListCallback callback, List<string> playerIds)
        {
            this.callback = callback;
            this.lastMatchId = string.Empty;
            // Stores the caller's list itself, not a copy.
            this.playerIds = playerIds;
        }

        public MatchListBufferRequest(StringListCallback callback, List<string> playerIds, string lastMatchId)
        {
            this.callback = callback;
            this.lastMatchId = lastMatchId;
            this.playerIds = playerIds;
        }

        public StringListCallback Callback
        {
            get
            {
                return this.callback;
            }
        }

        public string LastMatchId
        {
            get
            {
                return this.lastMatchId;
            }
        }

        public List<string> PlayerIds
        {
            get
            {
                return this.playerIds;
            }
        }

        /// <summary>
        /// Compares without regard to order: the counts must be equal and every given id must be
        /// contained. Example: {a,b} against stored {b,a} is true. Duplicates can also pass: {a,a}
        /// against {a,b} has count 2 on both sides and a is contained, so it is true.
        /// </summary>
        public bool HasSamePlayerIds(List<string> playerIds)
        {
            if(playerIds.Count != this.PlayerIds.Count)
            {
                return false;
            }

            foreach(string playerId in playerIds)
            {
                if (!this.PlayerIds.Contains(playerId))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
