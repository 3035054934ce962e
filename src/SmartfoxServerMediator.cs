/*
 * Sits between game code and the SmartFoxServer client. Most public methods serialize an optional
 * payload and send it as a named extension command through the injected connector, either
 * zone-wide or to the first joined room. Received extension responses and object messages come
 * back through OnExtensionResponse and OnObjectMessage. Those wrap them in ExtensionResponse and
 * re-dispatch them on the context dispatcher. Many requests silently do nothing when the session
 * has no player or a guest player, and two debug flags can mute traffic in either direction. The
 * last disconnection reason is stored here for others to read.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Core;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using UnityEngine;

namespace CoreNS
{
    public class SmartfoxServerMediator : ISmartfoxServerMediator
    {
        /// <summary>
        /// Injected by key as the context's dispatcher; both receive handlers and
        /// SendOptionalAction dispatch on it.
        /// </summary>
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        /// <summary>
        /// These properties are set by property injection, not by the empty constructor, so calling
        /// any method before injection runs would dereference null.
        /// </summary>
        [Inject]
        public ISFSConfig sfsConfig { get; set; }
        [Inject]
        public SmartfoxServerConnector connector { get; set; }
        [Inject]
        public ISfsSerializer sfsSerializer { get; set; }

        [Inject]
        public ISession session { get; set; }
        [Inject]
        public IDeviceFactory deviceFactory { get; set; }

        /// <summary>
        /// Used only by SubmitVideoRewarded to encode the reward id before sending.
        /// </summary>
        [Inject]
        public IEncripter encripter { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationPanelLauncher { get; set; }

        /// <summary>
        /// Holds the last reason given to Disconnect or UpdateDisconnectReason; it is null until
        /// then and again after ResetDisconnectReason.
        /// </summary>
        private IDisconnectionReason disconnectionReason;
        /// <summary>
        /// When false, SendRoomExtensionRequest and SendZoneExtensionRequest drop every request.
        /// SendOptionalAction, ExitLimbo, UpdateSfsUserVariable and the SubmitLogin paths call the
        /// connector directly and still send.
        /// </summary>
        private bool debugSendMessagesToExtension = true;
        /// <summary>
        /// When false, OnExtensionResponse and OnObjectMessage return before dispatching anything;
        /// the local echo in SendOptionalAction still goes out.
        /// </summary>
        private bool debugReceiveMessagesToExtension = true;

        public SmartfoxServerMediator ()
        {
        }

        public Sfs2X.Entities.User MySelf {
            get {
                return connector.MySelf;
            }
        }

        public IDisconnectionReason DisconnectionReason {
            get {
                return disconnectionReason;
            }
        }

        /// <summary>
        /// Calls Connect again and leaves disconnectionReason as it was, so a reason from the
        /// previous disconnect is still returned until ResetDisconnectReason is called.
        /// </summary>
        public void Reconnect() {
            connector.Connect ();
        }

        public void Disconnect (IDisconnectionReason disconnectionReason)
        {
            // When not connected, this returns before recording the reason, so a reason passed
            // while offline is discarded.
            if (!connector.IsConnected ()) {
                return;
            }

            // The reason is stored first, so DisconnectionReason already returns it when
            // connector.Disconnect runs.
            UpdateDisconnectReason (disconnectionReason);
            connector.Disconnect ();
        }

        public void Destroy ()
        {
            connector.Destroy ();
        }

        public void SendBackgroundStatus(bool enterBackground)
        {
            // Chooses between two fixed zone commands by the flag; neither sends data beyond an
            // empty SFSObject.
            if (enterBackground)
                SendZoneExtensionRequest ("Penb");
            else 
                SendZoneExtensionRequest ("Pexb");
        }

        public void SendKeepConnectionAlive ()
        {
            // Sent as a zone command with an empty SFSObject, so it needs no joined room.
            SendZoneExtensionRequest ("Z");
        }

        public void SubmitGuestLogin() {
            // A guest login passes empty strings for the first three LoginInfo arguments plus a
            // device from deviceFactory. It goes straight to connector.SubmitLogin, so the send
            // debug flag cannot block it.
            ILoginInfo loginInfo = new LoginInfo (string.Empty, string.Empty, string.Empty, deviceFactory.create ());
            connector.SubmitLogin (loginInfo);
        }

        public void SubmitLogin(ILoginInfo loginInfo) {
            connector.SubmitLogin (loginInfo);
        }

        public void SubmitFacebookLogin(FacebookBrowserLogin loginInfo)
        {
            // Unlike SubmitLogin, this login path is a zone extension command, so it is dropped
            // while the send debug flag is off.
            SendZoneExtensionRequest ("LFr", sfsSerializer.Serialize (loginInfo));
        }
       
        public void SubmitRegister(IRegisterInfo registerInfo) {
            // registerInfo builds its own SFSObject through SfsSerialize, while the other register
            // calls go through sfsSerializer.
            var sfsObject = registerInfo.SfsSerialize ();
            SendZoneExtensionRequest ("R", sfsObject);
        }

        public void SubmitGuestRegister(RegisterGuestInfo registerInfo) {
            var sfsObject = sfsSerializer.Serialize (registerInfo);
            SendZoneExtensionRequest ("Rguestr", sfsObject);
        }
        public void SubmitConfirmAccountByEmail(ConfirmAccountEmailInfo confirmAccountEmailInfo) {
            var sfsObject = sfsSerializer.Serialize (confirmAccountEmailInfo);
            SendZoneExtensionRequest ("Cemr", sfsObject);
        }

        public void SubmitBindEmailAccountToGuest(BindEmailAccountToGuest bindFacebookAccountInfo)
        {
            var sfsObject = sfsSerializer.Serialize (bindFacebookAccountInfo);
            SendZoneExtensionRequest ("Bcctg", sfsObject);
        }

        public void SubmitBindFacebookAccount(BindFacebookAccountInfo bindFacebookAccountInfo) {
            var sfsObject = sfsSerializer.Serialize (bindFacebookAccountInfo);
            SendZoneExtensionRequest ("BFaccr", sfsObject);
        }

        public void UserIdByFacebookAccessToken(UserIdByFacebookAccessToken userIdByFacebookAccessToken)
        {
            var sfsObject = sfsSerializer.Serialize (userIdByFacebookAccessToken);
            SendZoneExtensionRequest ("GtFaccr", sfsObject);
        }

        public void SubmitFacebookRegister(FacebookRegisterInfo registerInfo) {
            var sfsObject = sfsSerializer.Serialize (registerInfo);
            SendZoneExtensionRequest ("RFr", sfsObject);
        }

        public void SubmitFacebookInvite(FacebookInviteRequest facebookInvite) {
            var sfsObject = sfsSerializer.Serialize (facebookInvite);
            SendZoneExtensionRequest ("Finrq", sfsObject);
        }

        public void SubmitVideoRewarded(VideoRewardedRequest videoRewardedRequest) {
            // RewardId is overwritten on the caller's object before serializing, so sending the
            // same object twice encodes an already encoded id.
            videoRewardedRequest.RewardId = encripter.Encode (videoRewardedRequest.RewardId);
            var sfsObject = sfsSerializer.Serialize (videoRewardedRequest);
            SendZoneExtensionRequest ("Srwdv", sfsObject);
        }

        public void EnterLimbo(IConfigGame config) {
            ISFSObject sfsObject;
            // A null config sends an empty SFSObject instead of failing; otherwise config builds
            // its own payload.
            if (config == null)
                sfsObject = SfsFactory.Create ();
            else
                sfsObject = config.SfsSerialize ();

            SendZoneExtensionRequest ("L", sfsObject);
        }

        public void RequestInitialAction() {
            // This is a room command, so nothing is sent while no room is joined (see
            // SendRoomExtensionRequest).
            SendRoomExtensionRequest ("IAr");
        }

        public void RequestEnterMatch()
        {
            string extensionRequestType = "EM";
            // Sent zone-wide, not to a room, so it goes out even before any room is joined.
            SendZoneExtensionRequest (extensionRequestType);
        }

        public void RequestMatchStatus() {
            string extensionRequestType = "MS";
            SendRoomExtensionRequest (extensionRequestType);
        }
        public void RequestUserAdsInfo()
        {
            string extensionRequestType = "Uadts";
            SendZoneExtensionRequest (extensionRequestType);
        }



        public void SendMatchStatus(ISFSObject sfsMatchStatus) {
            string extensionRequestType = "SM";
            // The caller's SFSObject is sent as is, with no serializer step.
            SendRoomExtensionRequest (extensionRequestType, sfsMatchStatus);
        }

        public void SendGameAction(ResyncStatus resyncStatus) {

            string extensionRequestType = "G";
            // The payload wraps both the action and the match status; see MakeSfsResyncStatus for
            // its shape.
            ISFSObject sfsObject = MakeSfsResyncStatus (resyncStatus);

            SendRoomExtensionRequest (extensionRequestType, sfsObject);
        }

        public void SendRequestPublicAction(ResyncStatus resyncStatus) {

            // The public and private variants share this command and differ only in the P flag
            // that MakeSfsResyncStatus writes into the action: true here, false in
            // SendRequestPrivateAction.
            string extensionRequestType = "H"; //PublicAction
            ISFSObject sfsObject = MakeSfsResyncStatus (resyncStatus);

            SendRoomExtensionRequest (extensionRequestType, sfsObject);
        }

        public void SendRequestPrivateAction(ResyncStatus resyncStatus) {

            string extensionRequestType = "H";
            ISFSObject sfsObject = MakeSfsResyncStatus (resyncStatus, false);

            SendRoomExtensionRequest (extensionRequestType, sfsObject);
        }

        public void SendRequestSimulateAction(ResyncStatus resyncStatus) {

            // Same payload shape as SendGameAction, sent under a different room command.
            string extensionRequestType = "S";
            ISFSObject sfsObject = MakeSfsResyncStatus (resyncStatus);

            SendRoomExtensionRequest (extensionRequestType, sfsObject);
        }

        public void SendConnectionStatus(){

            // A room command with an empty payload, so it is dropped when no room is joined.
            string extensionRequestType = "W";
            SendRoomExtensionRequest (extensionRequestType);
        }

        public void SendOptionalAction(IAction action, bool sendToMySelf = false) {

            // Goes out as an SFS object message rather than an extension request, so the send
            // debug flag has no effect.
            ISFSObject sfsObject = sfsSerializer.Serialize (action);
            connector.Send (new ObjectMessageRequest (sfsObject));

            if (sendToMySelf) {
                // The local echo uses the same event name and cmd "Goa" that OnObjectMessage uses
                // for received messages, so listeners handle both alike.
                dispatcher.Dispatch ("ON_OBJECT_MESSAGE", new ExtensionResponse("Goa", sfsObject));
            }
        }

        public void OnObjectMessage(BaseEvent evt) {
            if (!debugReceiveMessagesToExtension)
                return;

            // The message parameter is cast to SFSObject and rewrapped exactly like
            // SendOptionalAction's echo.
            ISFSObject dataObj = (SFSObject)evt.Params ["message"];
            SFSUser sender = (SFSUser)evt.Params ["sender"];

            dispatcher.Dispatch ("ON_OBJECT_MESSAGE", new ExtensionResponse("Goa", dataObj));
        }

        public void SendRequestSelectSex (SelectSexRequest request)
        {
            // SendRequestSelectSex and SendRequestDefineAvatarSex serialize the same request type
            // and differ only in the zone command.
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Slsr", sfsObject);
        }

        public void SendRequestDefineAvatarSex (SelectSexRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Dugr", sfsObject);
        }

        public void SendRateOnAndroid () {
            // The two rating calls send fixed zone commands with empty payloads, one per platform.
            SendZoneExtensionRequest ("RoAn");
        }

        public void SendRateOnIos() {
            SendZoneExtensionRequest ("Roios");
        }

        public void SendBadRateOpinion (BadRateOpinionRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("BRaop", sfsObject);
        }

        public void RequestLostActions(int lastBufferActionId)
        {
            // The request object is built here from the id alone. It is sent to the room, so
            // nothing goes out while no room is joined.
            RequestLostAction request = new RequestLostAction (lastBufferActionId);

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendRoomExtensionRequest ("LA", sfsObject);
        }

        public void RequestChatMatchMessage (ChatMatchRequest request)
        {
            // IsSessionPlayerGuest is also true when session.Player is null, so before the session
            // has a player this request is dropped without any error or callback.
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cmr", sfsObject);
        }


        public void RequestChatPrivateMessage (ChatPrivateRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cpr", sfsObject);
        }

        public void RequestChatPublicMessage (ChatPublicRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Vr", sfsObject);
        }

        public void RequestUpdateActiveProducts (UpdateActiveProductRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Par", sfsObject);
        }

        public void RequestUpdateSortPhrases (UpdateSortPhrasesRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Spr", sfsObject);
        }

        public void RequestSaveSettings (SettingsSaveRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Ssr", sfsObject);
        }

        public void RequestSyncSessionPlayer ()
        {            
            // No guest check here, so it is sent for any session, including one with no player.
            SendZoneExtensionRequest ("SyncPr");
        }

        public void RequestChangePassword (ChangePasswordRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cwr", sfsObject);
        }

        public void RequestChangeUsername (ChangeUsernameRequest request)
        {
            // This gate is the reverse of the guest gate: the request goes out only for a
            // registered guest, and a null player or any other player sends nothing.
            if (!IsSessionPlayerRegisteredGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Dfun", sfsObject);
        }

        public void RequestUpdatePlayerStatus (UpdatePlayerStatusRequest request)
        {
            // No guest check; any session state sends this.
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Psr", sfsObject);
        }

        public void RequestServerDatetime()
        {
            // Passes an empty SFSObject explicitly, which is the same as what the helper would
            // create from a null payload.
            SendZoneExtensionRequest ("Dtr", SfsFactory.Create ());
        }

        #region ChallengeRegion

        public void RequestChallengePlayer (ChallengePlayerRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // RequestChallengePlayer and RequestChallengeCustom take the same
            // ChallengePlayerRequest payload and differ only in the command.
            SendZoneExtensionRequest ("Cplr", sfsObject);
        }

        public void RequestChallengeCustom (ChallengePlayerRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cctr", sfsObject);
        }

        public void RequestChallengeRematch (ChallengeRematchRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // ChallengeRematchRequest sends the base challenge fields plus the match id under key
            // g.
            SendZoneExtensionRequest ("Crmctr", sfsObject);
        }

        public void RequestChallengeConfirm (ChallengeConfirmRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Ccfr", sfsObject);
        }

        public void RequestNotAcceptRematch (NotAcceptRematchRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cunarr", sfsObject);
        }

        public void RequestChallengeReject (ChallengeRejectRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Crjr", sfsObject);
        }

        #endregion

        #region SlotsRegion

        public void RequestPayment (StartPaymentRequest request)
        {
            // Payment start, both purchase confirmations and mini slot spins are gated for guests;
            // the other slot commands below are not.
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Pyr", sfsObject);
        }

        public void RequestConfirmFacebookPayment (FacebookPurchaseRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cfbpmt", sfsObject);
        }

        public void RequestConfirmFacebookSubscriptionPayment (FacebookSubscriptionPayment request)
        {
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cscvfbpmt", sfsObject);
        }

        public void RequestMiniSlotSpin (MiniSlotSpinRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("BmnR", sfsObject);
        }

        public void RequestSlotFreeCoins ()
        {
            // No payload and no guest check.
            SendZoneExtensionRequest ("Grcns");
        }

        public void RequestSlotSpin(SlotSpinRequest request)
        {
            // Unlike RequestMiniSlotSpin, this has no guest check, so guests also send it.
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Boss", sfsObject);
        }

        public void RequestSlotsBonus(SlotBonusRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("SlExmsx", sfsObject);
        }
        
        public void RequestSlotsVenueStatus (SlotsVenueStatusRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Slsts", sfsObject);
        }

        public void RequestMiniSlotExchangeBonus ()
        {
            SendZoneExtensionRequest ("Exmsx");
        }

        public void RequestMiniSlotExchangeRedBonus ()
        {
            SendZoneExtensionRequest ("Erxmsx");
        }

        public void RequestMiniSlotUserAndSharedStatus ()
        {
            SendZoneExtensionRequest ("QMsJ");
        }

        #endregion

        #region PaymentsRegion

        public void SendAndroidPurchase(AndroidPaymentRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // Sent only for a non-guest session with a player.
            SendZoneExtensionRequest ("AndPr", sfsObject);
        }

        public void SendApplePurchase(ApplePaymentRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("AppPr", sfsObject);
        }

        public void SendAppleRestoredPurchase(ApplePaymentRequest request)
        {
            // Restored purchases skip the guest check that SendApplePurchase has, so they are sent
            // for any session.
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("ARtdppPr", sfsObject);
        }

        #endregion

        #region MatchRegion
        public void RequestChangePlayerLocation (ChangeLocationRequest request)
        {
            // Sent zone-wide, so it does not depend on a joined room.
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Ccr", sfsObject);
        }

        public void RequestProposeDraw () 
        {
            // Draw propose, accept and reject are room commands with empty payloads, dropped while
            // no room is joined.
            SendRoomExtensionRequest ("Dpr");
        }

        public void RequestProposeNpcDraw (DrawNpcProposeRequest request) 
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // The NPC draw proposal differs from RequestProposeDraw in its command and its
            // serialized payload.
            SendRoomExtensionRequest ("NDpr", sfsObject);
        }

        public void RequestAcceptDraw ()
        {
            SendRoomExtensionRequest ("Dar");
        }

        public void RequestRejectDraw ()
        {
            SendRoomExtensionRequest ("Drr");
        }
            
        #endregion

        #region ExchangeRegion
        public void OnExtensionResponse (BaseEvent evt)
        {
            if (!debugReceiveMessagesToExtension)
                return;

            // The command name and parameters come from the SmartFox extension-response event. The
            // parameters are cast to SFSObject and dispatched with the command as
            // ON_EXTENSION_RESPONSE.
            string cmd = (string)evt.Params ["cmd"];
            SFSObject response = (SFSObject)evt.Params ["params"];
            dispatcher.Dispatch ("ON_EXTENSION_RESPONSE", new ExtensionResponse(cmd, response));
        }
        #endregion

        #region GiftRegion
        public void RequestUserGift(RequestUserGiftRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest("Regft", sfsObject);
        }

        public void RequestOpenUserGift(OpenUserGiftRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest("Opgft", sfsObject);
        }
        #endregion

        #region Util

        public bool IamPlayingOnlineMatch ()
        {
            // True whenever at least one room is joined; the kind of room is not checked.
            Room room = GetJoinedRoom ();
            return room != null;
        }

        public void RequestMatchesInfo (ObjectInfoRequest request)
        {
            // RequestMatchesInfo, RequestPlayersInfo and RequestPlayersByUsernameInfo all send
            // ObjectInfoRequest and differ only in the zone command.
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Mir", sfsObject);
        }

        public void RequestPlayersInfo (ObjectInfoRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Pir", sfsObject);
        }

        public void RequestPlayersByUsernameInfo (ObjectInfoRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Piur", sfsObject);
        }

        public void RequestPlayerIdsUsernameMatch (IdsUsernameMatchRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Pmr", sfsObject);
        }

        public void RequestFacebookInvitations ()
        {
            // The invitation, player list and count queries send no payload and have no guest
            // check.
            SendZoneExtensionRequest ("IFbgrq");
        }

        public void RequestOnlinePlayerList ()
        {
            SendZoneExtensionRequest ("Por");
        }

        public void RequestOnlinePlayerCount ()
        {
            SendZoneExtensionRequest ("Pcr");
        }

        public void RequestRunningMatchesCount ()
        {
            SendZoneExtensionRequest ("Rmr");
        }

        public void RequestAvatarSave (AvatarSaveRequest request)
        {
            // Avatar save and checkout both require a non-guest session with a player.
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Ar", sfsObject);
        }

        public void RequestCheckout (CheckoutRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Cr", sfsObject);
        }

        public void RequestVirtualStore ()
        {
            SendZoneExtensionRequest ("VrtSt");
        }

        public void RequestMatchResult (MatchResultRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // Sent to the joined room, so a result requested after leaving the room is dropped.
            SendRoomExtensionRequest ("MRx", sfsObject);
        }

        public void RequestMatchCheat ()
        {
            SendRoomExtensionRequest ("MCr");
        }

        public void RequestQuitMatch ()
        {
            // Room command, so quitting has no effect once no room is joined.
            SendRoomExtensionRequest ("Qtp");
        }

        public void RequestMatchesList (MatchListRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Mr", sfsObject);
        }

        public void RequestPlayerFriends (PlayerFriendsRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Fgr", sfsObject);
        }

        public void RequestAddFriends (ModifyFriendsRequest request)
        {
            // Adding, removing, blocking and unblocking friends are all gated for guests, and each
            // pair shares its request type.
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Far", sfsObject);
        }

        public void RequestRemoveFriends (ModifyFriendsRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;
            
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Frr", sfsObject);
        }

        public void RequestBlockPlayers (ModifyBlockedPlayersRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Blr", sfsObject);
        }

        public void RequestUnblockPlayers (ModifyBlockedPlayersRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("UBlr", sfsObject);
        }

        public void RequestReportPlayer (ReportPlayerRequest request)
        {
            if (IsSessionPlayerGuest ())
                return;

            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("Rpr", sfsObject);
        }

        public void RequestHighscore (HighscoreRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            // Highscore and ranking queries carry no guest check.
            SendZoneExtensionRequest ("Sr", sfsObject);
        }

        public void RequestRanking (RankingRequest request)
        {
            ISFSObject sfsObject = sfsSerializer.Serialize (request);
            SendZoneExtensionRequest ("URr", sfsObject);
        }

        public void ExitLimbo ()
        {
            // Goes to the connector directly instead of SendZoneExtensionRequest, so it is sent
            // even while the send debug flag is off.
            connector.Send (new ExtensionRequest ("X", SfsFactory.Create()));      
        }

        public bool isConnected()
        {
            return connector.IsConnected();
        }

        /// <summary>
        /// The four debug toggles below only flip the flags that the send helpers and receive
        /// handlers check.
        /// </summary>
        public void DebugDisableSendExtensionMessages()
        {
            debugSendMessagesToExtension = false;
        }

        public void DebugEnableSendExtensionMessages()
        {
            debugSendMessagesToExtension = true;
        }

        public void DebugDisableReceiveExtensionMessages()
        {
            debugReceiveMessagesToExtension = false;
        }

        public void DebugEnableReceiveExtensionMessages()
        {
            debugReceiveMessagesToExtension = true;
        }

        public bool isPlayerOnRoom(string username)
        {
            // False when no room is joined or the user is not in the first joined room.
            return null != FindPlayerOnRoom (username);
        }

        public User FindPlayerOnRoom (string username)
        {
            // Only the first joined room is searched, so users in other joined rooms are not
            // found.
            Room room = GetJoinedRoom();

            if (room == null)
                return null;

            return room.GetUserByName (username);
        } 

        public void UpdateDisconnectReason(IDisconnectionReason disconnectionReason)
        {
            this.disconnectionReason = disconnectionReason;
        }

        public void ResetDisconnectReason()
        {
            this.disconnectionReason = null;
        }

        public void UpdateSfsUserVariable(string variableName, string value)
        {
            // Sets one string user variable for the own user through SetUserVariablesRequest; the
            // debug flags do not affect it.
            SFSUserVariable[] variables = { new SFSUserVariable(variableName, value) };
            SetUserVariablesRequest request = new SetUserVariablesRequest (variables);
            connector.Send (request);
        }

        #endregion



        #region Private methods

        /// <summary>
        /// Sends to the first joined room. When no room is joined, the request is dropped silently
        /// after the empty payload has already been created, and the caller gets no sign of it.
        /// </summary>
        private void SendRoomExtensionRequest (string extensionRequestType, ISFSObject sfsObject = null)
        {
            if (!debugSendMessagesToExtension)
                return;

            Room room = GetJoinedRoom();

            if (sfsObject == null) 
            {
                // A null payload becomes an empty SFSObject, so the connector always gets a
                // payload object.
                sfsObject = SfsFactory.Create();
            }

            if (room != null) 
            {
                connector.Send (new ExtensionRequest (extensionRequestType, sfsObject, room));
            }
        }

        /// <summary>
        /// Needs no joined room; like the room variant, it returns early only when the send debug
        /// flag is off.
        /// </summary>
        private void SendZoneExtensionRequest (string extensionRequestType, ISFSObject sfsObject = null)
        {
            if (!debugSendMessagesToExtension)
                return;

            if (sfsObject == null) 
            {
                sfsObject = SfsFactory.Create();
            }

            connector.Send (new ExtensionRequest (extensionRequestType, sfsObject));
        }

        private Room GetJoinedRoom ()
        {
            Room room = null;
            // The joined-room list is fetched twice, once for the count and once to index it. With
            // several rooms joined, only index 0 is used.
            if (connector.RoomManager.GetJoinedRooms ().Count > 0)
                room = connector.RoomManager.GetJoinedRooms () [0];

            return room;
        }

        private bool IsSessionPlayerGuest ()
        {
            // A missing player counts as a guest, so guest-gated requests are dropped until
            // session.Player is set.
            return session.Player == null || session.Player.IamGuest ();
        }

        private bool IsSessionPlayerRegisteredGuest() 
        {
            // A missing player counts as not a registered guest, so RequestChangeUsername sends
            // nothing until session.Player is set.
            return session.Player != null && session.Player.IamRegisteredGuest();
        }

        /// <summary>
        /// Builds {AC: the serialized action with P added, MS: the serialized match status}; for a
        /// private call, AC.P is false. P goes inside the action object, not on the outer wrapper,
        /// and a null resyncStatus throws.
        /// </summary>
        private ISFSObject MakeSfsResyncStatus (ResyncStatus resyncStatus, bool isPublic = true)
        {
            ISFSObject sfsSendData = SFSObject.NewInstance ();

            ISFSObject sfsMatchStatus = sfsSerializer.Serialize (resyncStatus.matchStatus);
            ISFSObject sfsNormalizedAction = sfsSerializer.Serialize (resyncStatus.action);

            sfsNormalizedAction.PutBool ("P", isPublic);
            sfsSendData.PutSFSObject ("AC", sfsNormalizedAction);
            sfsSendData.PutSFSObject ("MS", sfsMatchStatus);

            return sfsSendData;
        }
     
        #endregion

    }
}
