/*
 * Acts as the single gateway between the game and the SmartFoxServer connection. It covers
 * connection lifecycle, login and registration, match flow and resync, social features, store and
 * payments, slots, chat and draws. It also receives extension responses and object messages. Most
 * request methods take a typed request object, and debug switches can stop or resume sending and
 * receiving extension messages.
 */
using CoreNS;
using Sfs2X.Entities.Data;
using Sfs2X;

namespace CoreNS
{
	public interface ISmartfoxServerMediator
	{
		/// <summary>
		/// The reason is read here and changed through UpdateDisconnectReason and
		/// ResetDisconnectReason.
		/// </summary>
		IDisconnectionReason DisconnectionReason { get; }
		Sfs2X.Entities.User MySelf { get; }
		/// <summary>
		/// Handles connection lifecycle: reconnect, disconnect with a reason, destroy, and status
		/// messages for backgrounding and keep-alive.
		/// </summary>
		void Reconnect ();
		void Disconnect (IDisconnectionReason disconnectionReason);
		void Destroy ();
		void SendBackgroundStatus (bool enterBackground);
		void SendKeepConnectionAlive ();
		/// <summary>
		/// Submits login, registration and account binding. Each call takes the info object for its
		/// flow, except SubmitGuestLogin, which takes none.
		/// </summary>
		void SubmitGuestLogin ();
		void SubmitLogin (ILoginInfo loginInfo);
		void SubmitFacebookLogin (FacebookBrowserLogin loginInfo);
		void SubmitRegister (IRegisterInfo registerInfo);
		void SubmitGuestRegister (RegisterGuestInfo registerInfo);
		void SubmitConfirmAccountByEmail (ConfirmAccountEmailInfo confirmAccountEmailInfo);
		void SubmitBindFacebookAccount (BindFacebookAccountInfo bindFacebookAccountInfo);
		void UserIdByFacebookAccessToken (UserIdByFacebookAccessToken userIdByFacebookAccessToken);
		void SubmitBindEmailAccountToGuest (BindEmailAccountToGuest bindFacebookAccountInfo);
		void SubmitFacebookRegister (FacebookRegisterInfo registerInfo);
		void SubmitFacebookInvite (FacebookInviteRequest facebookInvite);
		void SubmitVideoRewarded(VideoRewardedRequest videoRewardedRequest);
		/// <summary>
		/// Runs the match flow: entering the limbo with a game config and leaving it, asking for
		/// the initial action, entering a match, and requesting or sending match status.
		/// </summary>
		void EnterLimbo (IConfigGame config);
		void ExitLimbo ();
		void RequestInitialAction ();
		void RequestEnterMatch ();
		void RequestMatchStatus ();
		void RequestUserAdsInfo();
		void SendMatchStatus (ISFSObject matchStatus);
		/// <summary>
		/// Game action sends take a ResyncStatus, the type IResyncronizer.MakeResyncStatus returns
		/// from a snapped action.
		/// </summary>
		void SendGameAction (ResyncStatus resyncStatus);
		void SendRequestPublicAction (ResyncStatus resyncStatus);
		void SendRequestPrivateAction (ResyncStatus resyncStatus);
		void SendRequestSimulateAction (ResyncStatus resyncStatus);
		void SendConnectionStatus ();
		/// <summary>
		/// sendToMySelf defaults to false when it is omitted.
		/// </summary>
		void SendOptionalAction (IAction action, bool sendToMySelf = false);
		/// <summary>
		/// Sex selection and avatar sex definition both use SelectSexRequest.
		/// </summary>
		void SendRequestSelectSex (SelectSexRequest request);
		void SendRequestDefineAvatarSex (SelectSexRequest request);
		/// <summary>
		/// Rating calls take no argument, except the bad-opinion call, which takes its own request.
		/// </summary>
		void SendRateOnAndroid ();
		void SendRateOnIos ();
		void SendBadRateOpinion (BadRateOpinionRequest request);
		void RequestLostActions (int lastBufferActionId);
		/// <summary>
		/// Sends info, list, social and ranking requests. Global counts, online lists and Facebook
		/// invitations take no argument, while the rest take their own request object.
		/// </summary>
		void RequestMatchesInfo (ObjectInfoRequest request);
		void RequestPlayersInfo (ObjectInfoRequest request);
		void RequestPlayersByUsernameInfo (ObjectInfoRequest request);
		void RequestPlayerIdsUsernameMatch (IdsUsernameMatchRequest request);
		void RequestFacebookInvitations ();
		void RequestOnlinePlayerList ();
		void RequestOnlinePlayerCount ();
		void RequestRunningMatchesCount ();
		void RequestAvatarSave (AvatarSaveRequest request);
		void RequestMatchesList (MatchListRequest request);
		void RequestPlayerFriends (PlayerFriendsRequest request);
		/// <summary>
		/// Adding and removing friends share ModifyFriendsRequest, and blocking and unblocking
		/// share ModifyBlockedPlayersRequest.
		/// </summary>
		void RequestAddFriends (ModifyFriendsRequest request);
		void RequestRemoveFriends (ModifyFriendsRequest request);
		void RequestBlockPlayers (ModifyBlockedPlayersRequest request);
		void RequestUnblockPlayers (ModifyBlockedPlayersRequest request);
		void RequestReportPlayer (ReportPlayerRequest request);
		void RequestHighscore (HighscoreRequest request);
		void RequestRanking (RankingRequest request);
		/// <summary>
		/// Covers store checkout, virtual store, match result and gift requests, then quit and
		/// cheat calls that take no argument.
		/// </summary>
		void RequestCheckout (CheckoutRequest request);
		void RequestVirtualStore ();
		void RequestMatchResult (MatchResultRequest request);
		void RequestUserGift (RequestUserGiftRequest request);
		void RequestOpenUserGift (OpenUserGiftRequest request);
		void RequestMatchCheat ();
		void RequestQuitMatch ();
		/// <summary>
		/// Chat requests are split by scope into match, private and public, each with its own
		/// request type.
		/// </summary>
		void RequestChatMatchMessage (ChatMatchRequest request);
		void RequestChatPrivateMessage (ChatPrivateRequest request);
		void RequestChatPublicMessage (ChatPublicRequest request);
		/// <summary>
		/// Updates server-side session-player data: active products, phrase order, settings, sync,
		/// password, username, status and location.
		/// </summary>
		void RequestUpdateActiveProducts (UpdateActiveProductRequest request);
		void RequestUpdateSortPhrases (UpdateSortPhrasesRequest request);
		void RequestSaveSettings (SettingsSaveRequest request);
		void RequestSyncSessionPlayer ();
		void RequestChangePassword (ChangePasswordRequest request);
		void RequestChangeUsername (ChangeUsernameRequest request);
		void RequestUpdatePlayerStatus (UpdatePlayerStatusRequest request);
		void RequestChangePlayerLocation (ChangeLocationRequest request);
		void RequestServerDatetime ();
		/// <summary>
		/// RequestChallengePlayer and RequestChallengeCustom share ChallengePlayerRequest. Rematch,
		/// confirm, declining a rematch and reject each have their own type.
		/// </summary>
		void RequestChallengePlayer (ChallengePlayerRequest request);
		void RequestChallengeCustom (ChallengePlayerRequest request);
		void RequestChallengeRematch (ChallengeRematchRequest request);
		void RequestChallengeConfirm (ChallengeConfirmRequest request);
		void RequestNotAcceptRematch (NotAcceptRematchRequest request);
		void RequestChallengeReject (ChallengeRejectRequest request);
		/// <summary>
		/// Starts a payment and confirms Facebook purchases and subscriptions. Android and Apple
		/// purchases go through the Send methods, with a separate call for restored Apple
		/// purchases.
		/// </summary>
		void RequestPayment (StartPaymentRequest request);
		void RequestConfirmFacebookPayment (FacebookPurchaseRequest request);
		void RequestConfirmFacebookSubscriptionPayment (FacebookSubscriptionPayment request);
		/// <summary>
		/// Handles slots and mini-slot requests: spins, free coins, bonuses, venue status, and
		/// mini-slot exchanges and status.
		/// </summary>
		void RequestMiniSlotSpin (MiniSlotSpinRequest request);
		void RequestSlotSpin (SlotSpinRequest request);
		void RequestSlotFreeCoins ();
		void RequestSlotsBonus (SlotBonusRequest request);
		void RequestSlotsVenueStatus (SlotsVenueStatusRequest request);
		void RequestMiniSlotExchangeBonus();
		void RequestMiniSlotExchangeRedBonus();
		void RequestMiniSlotUserAndSharedStatus();
		void SendAndroidPurchase (AndroidPaymentRequest request);
		void SendApplePurchase (ApplePaymentRequest request);
		void SendAppleRestoredPurchase (ApplePaymentRequest request);
		/// <summary>
		/// These handlers take the base SFS event for extension responses and object messages.
		/// </summary>
		void OnExtensionResponse (Sfs2X.Core.BaseEvent evt);
		void OnObjectMessage (Sfs2X.Core.BaseEvent evt);
		/// <summary>
		/// Draw proposals: the NPC variant takes a DrawNpcProposeRequest, while proposing,
		/// accepting and rejecting take no argument.
		/// </summary>
		void RequestProposeDraw ();
		void RequestProposeNpcDraw (DrawNpcProposeRequest request );
		void RequestAcceptDraw ();
		void RequestRejectDraw ();
		bool IamPlayingOnlineMatch();
		/// <summary>
		/// Debug switches to stop or resume sending and receiving extension messages.
		/// </summary>
		void DebugDisableSendExtensionMessages ();
		void DebugEnableSendExtensionMessages ();
		void DebugDisableReceiveExtensionMessages ();
		void DebugEnableReceiveExtensionMessages ();
		/// <summary>
		/// Queries the connection and room: whether connected, whether a username is in the room,
		/// and which SFS user matches a username.
		/// </summary>
		bool isConnected ();
		bool isPlayerOnRoom (string username);
		Sfs2X.Entities.User FindPlayerOnRoom (string username);
		void UpdateDisconnectReason (IDisconnectionReason disconnectionReason);
		void ResetDisconnectReason();
		/// <summary>
		/// Sets an SFS user variable, by name, to a string value.
		/// </summary>
		void UpdateSfsUserVariable (string variableName, string value);
	}
}
