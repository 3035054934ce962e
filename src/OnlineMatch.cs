/*
 * Server match built with a given venue and an online connection. It adds a resynchronized flag,
 * false at creation, which MatchLauncher sets through SetAsResyncronized when it relaunches a
 * match.
 */
using System.Collections.Generic;

namespace CoreNS
{
   public class OnlineMatch : AbstractMatch, IOnlineMatch
   {
        private bool isResyncronized;

        public OnlineMatch(IVenue venue)
        {
            _players = new List<IGamePlayer>();
            _connection = new OnlineMode();
            this.venue = venue;
            this.isResyncronized = false;
            this.isChangingRound = false;           
        }

        public override bool IsReplay(){
            return false;
        }

        public bool IsResyncronized(){
            return this.isResyncronized;
        }

        public void SetAsResyncronized(){
            this.isResyncronized = true;
        }

        /// <summary>
        /// Clears the flag, undoing SetAsResyncronized.
        /// </summary>
        public void SetAsNewOnlineMatch () {
            this.isResyncronized = false;
        }
    }
}
