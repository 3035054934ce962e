/*
 * Sorts a match list reply into one of three provider stores by its kind: the overall list, the
 * running matches, or the matches of given players.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnMatchListResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer{ get; set; }

        [Inject]
        public IMatchListProvider matchListProvider { get; set; }

        public OnMatchListResponseCommand ()
        {
        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            MatchListResponse matchList = sfsSerializer.Deserialize<MatchListResponse>(new MatchListResponse(), data);
            // The overall-list check runs first, so it wins over the running-list check for any
            // reply that passes both.
            if (matchList.IsTotalMatchList ()) {
                matchListProvider.AddLastMatches (matchList.MatchIds, matchList.LastId);
            } else if (matchList.IsRunningMatchList()) {
                // Running matches are passed without a last id or player ids.
                matchListProvider.AddRunningMatches (matchList.MatchIds);
            } else {
                // Any reply that is neither kind is treated as a per-user list and also passes the
                // player ids and last id.
                matchListProvider.AddUserMatches (matchList.MatchIds, matchList.PlayerIds, matchList.LastId);
            }
        }
    }
}
