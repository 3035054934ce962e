/*
 * Local match with an offline connection and an offline venue, so IsOffline is true; it starts
 * with no players and is never a replay.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class OfflineMatch : AbstractMatch
    {
        public OfflineMatch()
        {
            _players = new List<IGamePlayer>();
            _connection = new OfflineMode();
            isChangingRound = false;
            venue = new OfflineVenue();
        }

        public override bool IsReplay(){
            return false;
        }
    }
}
