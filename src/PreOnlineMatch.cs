/*
 * Online-mode match with no venue, so Venue stays null, and an empty player list. It never reports
 * being resynchronized, and both resync setters do nothing.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace CoreNS
{
   public class PreOnlineMatch : AbstractMatch, IOnlineMatch
   {
        public PreOnlineMatch()
        {
            _players = new List<IGamePlayer>();
            _connection = new OnlineMode();
            isChangingRound = false;           
        }

        public override bool IsReplay(){
            return false;
        }

        public bool IsResyncronized(){
            return false;
        }

        public void SetAsResyncronized(){
         }

        public void SetAsNewOnlineMatch () {
         }
    }
}
