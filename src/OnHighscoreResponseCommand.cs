/*
 * Processes a highscore reply. It is deserialized, and unless its temporality is "m" each listed
 * player's zone alias, online status and score are updated in the player info manager. The whole
 * response is then handed to the highscore provider in either case.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using System.Collections.Generic;
using GameNS;

namespace CoreNS
{
    public class OnHighscoreResponseCommand : RawCommand
    {
        [Inject]
        public IHighscoreProvider provider { get; set; }

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public IPlayerInfoManager playerInfoManager{ get; set; }

        [Inject]
        public ISFSConfig sfsConfig{ get; set; }

        public OnHighscoreResponseCommand ()
        {

        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            HighscoreResponse highscoreResponse = sfsSerializer.Deserialize<HighscoreResponse>(new HighscoreResponse(), data);
            List<string> ids = highscoreResponse.GetPlayerIds ();

            // For temporality "m" the per-player updates are skipped and the response is only
            // stored.
            if (highscoreResponse.Temporality != "m") {
                // The loop runs over Highscores.Count but indexes ids and the score list, so both
                // need at least that many entries.
                for (int i = 0; i < highscoreResponse.Highscores.Count; i++) {
                    UpdatePlayerData(ids, i, highscoreResponse);
                }   
            }

            provider.AddResponse (highscoreResponse);
        }

        /// <summary>
        /// For the row at index, sets the zone alias to this client's zone name only when the
        /// player is online in the zone, then refreshes online status and score in every case.
        /// </summary>
        private void UpdatePlayerData(List<string> ids, int index, HighscoreResponse highscoreResponse)
        {
            if (highscoreResponse.GetZoneOnlineStatus (ids [index]))
                playerInfoManager.UpdatePlayerZoneAlias (ids [index], sfsConfig.ZoneName());
            playerInfoManager.UpdatePlayerOnlineStatus(ids [index], highscoreResponse.GetPlayerStatus (ids [index]));
            // Scores arrive as strings; "120" becomes 120, and a non-numeric value makes int.Parse
            // throw.
            playerInfoManager.UpdatePlayerScores (ids [index], int.Parse(highscoreResponse.GetScores () [index]));
        }
    }
}
