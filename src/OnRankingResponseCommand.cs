/*
 * Turns a ranking reply into a UserRanking holding the user id and the total, month, friends and
 * country rankings, and hands it to the highscore provider.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnRankingResponseCommand : RawCommand
    {
        [Inject]
        public IHighscoreProvider provider { get; set; }

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        public OnRankingResponseCommand ()
        {

        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            RankingResponse serverResponse = sfsSerializer.Deserialize<RankingResponse>(new RankingResponse(), data);
            // Arguments are passed in the constructor's order: user id, then total, month, friends
            // and country ranking.
            IUserRanking userRanking = new UserRanking (
                serverResponse.UserId,
                serverResponse.TotalRanking,
                serverResponse.MonthRanking,
                serverResponse.FriendsRanking,
                serverResponse.CountryRanking
            );
            provider.AddRankingResponse (userRanking);
        }
    }
}
