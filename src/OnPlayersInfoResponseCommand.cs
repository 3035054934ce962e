/*
 * Decodes the server's player info reply in two stages. The SFS object first becomes an
 * ObjectInfoResponse holding one serialized string per player. Each string is then deserialized
 * into a PlayerDto by the general serializer. All DTOs are handed to the player info manager in
 * one call. An empty ObjectInfo list results in an empty list being added.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    /// <summary>
    /// On players info response command.
    /// </summary>
    public class OnPlayersInfoResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IPlayerInfoManager playerInfoManger { get; set; }

        public override void Run() {
            IExtensionResponse result = (IExtensionResponse)evt.data;
            ISFSObject resultObject = result.data;

            ObjectInfoResponse response = sfsSerializer.Deserialize<ObjectInfoResponse> (new ObjectInfoResponse (), resultObject);
            List<PlayerDto> PlayersDto = new List<PlayerDto> ();

            foreach (string playerInfoData in response.ObjectInfo) {
                // If one string fails to deserialize, the exception ends Run before any player is
                // added.
                PlayerDto playerData = serializer.Deserialize<PlayerDto> (playerInfoData);
                PlayersDto.Add (playerData);
            }

            playerInfoManger.AddPlayersDtos (PlayersDto);

        }
    }

}
