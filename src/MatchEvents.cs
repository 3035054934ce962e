/*
 * Event name constants; MatchInfoManager dispatches MATCH_INFO_READY with a MatchDto as the
 * payload.
 */
using UnityEngine;
namespace CoreNS {
    public class MatchEvents {
        
        public const string MATCH_INFO_READY = "MATCH_INFO_READY";

        public MatchEvents ()
        {
        }
    }
}
