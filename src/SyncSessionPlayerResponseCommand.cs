/*
 * Rebuilds the session player from the server's sync reply. Server-side player data replaces the
 * current player. The client-held parts are carried over: friends, a cloned blocked list, bonus
 * info, Facebook token, email, session token and ratings. The product buy status is then refreshed
 * from the reply's product data. Any exception is swallowed, so a failure before SavePlayer leaves
 * the old player in place.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
	using Sfs2X.Util;
    using strange.extensions.command.impl;
    using System.Collections.Generic;

    /// <summary>
    /// On session player refresh response.
    /// </summary>
    public class SyncSessionPlayerResponseCommand : RawCommand {

        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject]
        public IPlayerFactory factory { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IProductManager productManager { get; set; }

        public override void Run() {

            try{

                IExtensionResponse result = (IExtensionResponse)evt.data;
                ISFSObject resultObject = result.data;
                SyncSessionPlayerResponse response = sfsSerializer.Deserialize<SyncSessionPlayerResponse> (new SyncSessionPlayerResponse (), resultObject);

                // Bonus info is captured from the current player before it is replaced, so the
                // rebuilt player keeps the client's login and VIP bonus state.
                LoginBonusInfo lastBonusInfo = new LoginBonusInfo (session.Player.LoginBonus,
                    session.Player.VipBonus,
                    session.Player.HasLoginBonus,
                    session.Player.HasVipBonus);

                ISessionPlayer currSessionPlayer = session.Player;

                ISessionPlayer refreshedPlayer = factory.CreateSessionPlayer (
                    GetPlayerDto (response),
                    currSessionPlayer.UserFriends,
                    currSessionPlayer.CloneBlockedPlayers(),
                    lastBonusInfo,
                    currSessionPlayer.FacebookBusinessToken,
                    currSessionPlayer.Email,
                    currSessionPlayer.SessionToken,
                    currSessionPlayer.UserRatings
                );

                session.SavePlayer (refreshedPlayer);
                // Runs after the save; if product parsing throws here, the new player is already
                // stored but buy status is not updated.
                productManager.UpdateProductBuyStatus (GetProducts (response.productsData));

            }catch{}

        }

        PlayerDto GetPlayerDto(SyncSessionPlayerResponse syncsessionResponse){
            return serializer.Deserialize<PlayerDto>( syncsessionResponse.playerData );
        }

        List<FamilyProductDto> GetProducts(string productsData){
            // The product data is a serialized array; the List constructor throws
            // ArgumentNullException if deserialization returns null.
            FamilyProductDto[] response = serializer.Deserialize<FamilyProductDto[]>(productsData);
            return new List<FamilyProductDto> (response);

        }


    }

}
