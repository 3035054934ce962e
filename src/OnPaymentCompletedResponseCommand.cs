/*
 * Handles a completed payment. The session player is rebuilt from the player data in the reply
 * while friends, a copy of blocked players, bonus info, business token, email, session token and
 * ratings come from the old player; it is saved, then PAYMENT_COMPLETED is dispatched with the
 * reply and SendAnalyticsData is called.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnPaymentCompletedResponseCommand : RawCommand
    {
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISerializer serializer { get; set; }

        [Inject ( strange.extensions.context.api.ContextKeys.CONTEXT_DISPATCHER )]
        public strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher{ get; set; }

        [Inject]
        public ISFSConfig sfsConfig{ get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IPlayerFactory factory { get; set; }

        [Inject]
        public IAnalyticsManager analyticsManager{ get; set; }

        public OnPaymentCompletedResponseCommand ()
        {

        }


        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            PaymentCompletedResponse paymentResponse = sfsSerializer.Deserialize<PaymentCompletedResponse>(new PaymentCompletedResponse(), data);
            // Bonus values are read from the current player before SavePlayer replaces it.
            LoginBonusInfo loginBonusInfo = new LoginBonusInfo(session.Player.LoginBonus, session.Player.VipBonus, session.Player.HasLoginBonus, session.Player.HasVipBonus);
            ISessionPlayer oldSessionPlayer = session.Player;
            // Only the profile from the server's DTO is new; every other argument is carried over
            // from the old player.
            ISessionPlayer playerData = factory.CreateSessionPlayer(GetPlayerDto(paymentResponse), oldSessionPlayer.UserFriends, oldSessionPlayer.CloneBlockedPlayers(), loginBonusInfo, oldSessionPlayer.FacebookBusinessToken, oldSessionPlayer.Email, oldSessionPlayer.SessionToken, oldSessionPlayer.UserRatings);
            // Saved before the event goes out, so PAYMENT_COMPLETED listeners find the updated
            // player in the session.
            session.SavePlayer(playerData);
            // Listeners receive the decoded reply object as the event payload.
            dispatcher.Dispatch ( "PAYMENT_COMPLETED", paymentResponse);
            SendAnalyticsData(paymentResponse);
        }

        private void SendAnalyticsData(PaymentCompletedResponse paymentResponse)
        {
            try {
            } catch {
            }
        }

        /// <summary>
        /// playerData is decoded by the general serializer, as in OnMatchCheatResponseCommand.
        /// </summary>
        private PlayerDto GetPlayerDto(PaymentCompletedResponse checkoutResponse)
        {
            return serializer.Deserialize<PlayerDto>(checkoutResponse.playerData);
        }
    }
}
