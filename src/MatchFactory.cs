/*
 * Creates match objects: bare offline and pre-online matches, and online matches built from the
 * variables of a server Room. For an online match it reads the venue, up to three game modes, the
 * players mode and the id from room variables, looking names up in the injected application
 * configuration. It then adds one player for each seat from per-index variables. PlayersMode must
 * be set before CreateOnlinePlayers runs, because it decides how many seats are read.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;

namespace CoreNS {
    public class MatchFactory : IMatchFactory {

         /// <summary>
         /// Appended to "g" to form the room variable keys for the game modes, so index 1 gives
         /// "g1".
         /// </summary>
         private const int SFS_PLAYER_MODE_A_INDEX = 1;
        private const int SFS_PLAYER_MODE_B_INDEX = 2;
        private const int SFS_PLAYER_MODE_C_INDEX = 3;

        //---------------------------------------
        // Services
        //---------------------------------------
        private IVenueFactory venueFactory;
        
        //---------------------------------------
        // Services Injected
        //---------------------------------------
        [Inject]
        public ApplicationConfiguration appConfig { get; set; }
    
        [Inject]
        public IGamePlayerFactory playerFactory { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchFactory (){
            venueFactory = new VenueFactory();
        }

        //---------------------------------------
        // Methods
        //---------------------------------------
        public IMatch CreateOffline(){
            return new OfflineMatch();
        }

        public IMatch CreateOnline (Room room)
        {
            // "v" is read with no null guard, so the room must carry it.
            IVenue venue = appConfig.VenueConfiguration.Find(room.GetVariable("v").GetStringValue());

            // A mode whose variable is absent comes back null, so a room with only "g1" gives a
            // match whose TypeModeB and TypeModeC are null.
            IMatch match = new OnlineMatch(venue) {
                TypeModeA = FindGameModeByRoom(room,SFS_PLAYER_MODE_A_INDEX),
                TypeModeB = FindGameModeByRoom(room,SFS_PLAYER_MODE_B_INDEX),
                TypeModeC = FindGameModeByRoom(room,SFS_PLAYER_MODE_C_INDEX),
                PlayersMode = FindPlayerModeByRoom(room),
                Id = FindIdByRoom(room),
            };

            CreateOnlinePlayers(room,match);

            return match;
        }

        public IMatch CreatePreOnline(){
            return new PreOnlineMatch();
        }

        //---------------------------------------
        // Helpers
        //---------------------------------------
        private void CreateOnlinePlayers (Room room, IMatch match)
        {
            ISFSArray npcNames = room.GetVariable("j").GetSFSArrayValue();

            // Reads seats 0 to GetNumberPlayers()-1 from "nsfs0", "nsfs1" and so on; a four-player
            // mode reads nsfs0 to nsfs3.
            for(int i=0; i<match.PlayersMode.GetNumberPlayers(); i++){
                string playerJson = room.GetVariable(string.Concat("nsfs",i)).GetSFSObjectValue().ToJson();
                // Each seat object is turned into JSON and then deserialized to a PlayerDto, which
                // the player factory uses to build the player.
                PlayerDto playerDto = serializer.Deserialize<PlayerDto>(playerJson);
               
                IGamePlayer player = playerFactory.CreateOnlinePlayer(playerDto);
                // A player whose username appears in the "j" array is marked as an NPC; players
                // are added in seat order.
                if(npcNames.Contains(player.Username)){
                    player.SetAsNpc();
                }
                match.Players.Add(player);
            }
        }

        private IGameMode FindGameModeByRoom(Room room, int gameModeIndex){
            string gameModeKey = string.Concat("g", gameModeIndex);
            RoomVariable roomVariable = room.GetVariable(gameModeKey);

            if(null == roomVariable){
                return null;
            }

            string modeName = roomVariable.GetStringValue();
            return appConfig.FindGameMode(modeName);
        }

        private IPlayersMode FindPlayerModeByRoom(Room room){
            if(null != room.GetVariable("p")){
                string modeName = room.GetVariable("p").GetStringValue();
                return appConfig.FindPlayerMode(modeName);
            }

            return null;
        }

        private string FindIdByRoom(Room room){
            if(null != room.GetVariable("d")){
                return room.GetVariable("d").GetStringValue();
            }
            // When "d" is missing the id is an empty string, not null.
            return string.Empty;
        }
    }
}
