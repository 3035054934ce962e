/*
 * Turns the server's online player list into local updates. Each entry string is split into id,
 * score and status. Statuses are pushed to the player info manager in one batch and scores one
 * player at a time. Finally, the parsed entries are added to the online player provider. The id
 * and status lists stay index-aligned because each entry appends to both exactly once.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    public class OnOnlinePlayerListResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IOnlinePlayerProvider onlinePlayersListProvider { get; set; }

        [Inject]
        public IPlayerInfoManager playerinfoManager { get; set; }

        public override void Run() {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;
            Log.Trace(result.data.ToJson());
            List<IPlayerOnlineListData> playersData = new List<IPlayerOnlineListData> ();

            List<string> userIds = new List<string>();
            List<string> playerStatus = new List<string>();
            List<int> scores = new List<int>();

            OnlinePlayerListResponse response = sfsSerializer.Deserialize<OnlinePlayerListResponse> (new OnlinePlayerListResponse (), resultObject);
            OnlinePlayerProvider provider = (OnlinePlayerProvider)onlinePlayersListProvider;

            response.PlayerResponseData.ForEach(delegate(string data){
                // An entry such as "u7|120|online" yields id "u7", score 120 and status "online".
                // With fewer than three fields the indexing throws IndexOutOfRangeException, and a
                // non-numeric score throws FormatException from int.Parse.
                string[] response_data = data.Split('|');
                userIds.Add(response_data[0]);
                scores.Add(int.Parse(response_data[1]));
                playerStatus.Add(response_data[2]);
                playersData.Add(new PlayerOnlineListData (response_data[0],int.Parse(response_data[1]),response_data[2]) );

            });

            // Ids and statuses are passed as two parallel lists, so the entry at index i of one
            // matches index i of the other.
            playerinfoManager.UpdatePlayersOnlineStatus(userIds,playerStatus);

            playersData.ForEach(delegate(IPlayerOnlineListData playerData){
                playerinfoManager.UpdatePlayerScores(playerData.UserId,playerData.Score);
            });

            provider.AddPlayerIds(playersData);
        }
    }

}
