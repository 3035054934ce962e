/*
 * Defines the data classes for requests sent to, and responses received from, a server extension
 * used through the Sfs2X client library. Each wire field is a public property tagged with an
 * SfsConvert key, usually a single letter, and a key only has to be unique within its own class.
 * Request classes mostly build their fields in constructors from game objects such as chat
 * messages, match results or players, turning players into usernames. Response classes have
 * parameterless constructors and public setters so they can be created empty and filled, and some
 * add helpers that read the filled fields, such as status-code checks or splitting highscore
 * entries.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace CoreNS {

public class ChallengeConfirmedResponse {
	public ChallengeConfirmedResponse() {}

	[SfsConvert("a")]
	public string challengeId {
		get;
		set;
	}
}

/// <summary>
/// Outgoing match chat message: the receivers are carried as usernames under key A and the raw text
/// under key B.
/// </summary>
public class ChatMatchRequest {

	[SfsConvert("A")]
	public List<string> playerNames {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string messageText {
		get;
		set;
	}

	public ChatMatchRequest(IMatchChatMessage message) {
			// ConvertAll builds a new list with one username per receiver, in the receivers'
			// order, so an empty receiver list sends an empty name list.
			playerNames = message.Receivers.ConvertAll<string>(PlayerToUsername);
			messageText = message.RawMessage;
	}
	
	/// <summary>
	/// Public converter used by the constructor's ConvertAll call.
	/// </summary>
	public string PlayerToUsername(IPlayer player){
		return player.Username;
	}

}
public class ChatMatchResponse {

	/// <summary>
	/// Incoming counterpart of ChatMatchRequest, with the same A and B keys plus the sender's name
	/// under C.
	/// </summary>
	public ChatMatchResponse() {}

	[SfsConvert("A")]
	public  List<string> playerNames {
		get;
		set;
	}

	[SfsConvert("B")]
	public string messageText {
		get;
		set;
	}
	[SfsConvert("C")]
	public string SenderName {
		get;
		set;
	}
	
}
public class MaxDailyPointsReachedResponse {
	
	public MaxDailyPointsReachedResponse() {}
	
	[SfsConvert("A")]
	public string Username {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string ZoneAlias {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public string VenueName {
		get;
		set;
	}
}

public class ChatPrivateRequest {

	[SfsConvert("A")]
	public string username {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string messageText {
		get;
		set;
	}
	
	public ChatPrivateRequest(IChatMessage message){
			// Only the first receiver's username is sent, so any further receivers in the message
			// are not carried.
			username = message.Receivers[0].Username;
			messageText = message.Message;
	}

}
public class ChatPrivateResponse {

	public ChatPrivateResponse() {}

	[SfsConvert("A")]
	public string username {
		get;
		set;
	}

	[SfsConvert("B")]
	public string messageText {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public string SenderName {
		get;
		set;
	}
}
public class ChatPublicRequest {

	/// <summary>
	/// Uses key B, the same key ChatPublicResponse uses for its text. A public message carries no
	/// receiver field.
	/// </summary>
	[SfsConvert("B")]
	public string messageText
	{
		get;set;
	}
	
	public ChatPublicRequest(IChatMessage message){
			messageText = message.Message;
	}
}
public class ChatPublicResponse {

	public ChatPublicResponse() {
		// Both fields start as empty strings, so an instance whose fields are never assigned reads
		// as empty text rather than null.
		senderName = string.Empty;
		messageText = string.Empty;
	}

	[SfsConvert("A")]
	public string senderName
	{
		get;set;
	}
	
	[SfsConvert("B")]
	public string messageText
	{
		get;set;
	}
}

public class ChallengePlayerResponse {

	/// <summary>
	/// Challenge data arrives under lowercase keys a to f, and the two flag properties below are
	/// derived from type.
	/// </summary>
	public ChallengePlayerResponse() {}

	[SfsConvert("a")]
	public string id {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public List<string> playerNames {
		get;
		set;
	}
	
	[SfsConvert("c")]
	public string venue {
		get;
		set;
	}
	[SfsConvert("d")]
	public List<string> gameModes {
		get;
		set;
	}
	[SfsConvert("e")]
	public bool allowReplacePlayers {
		get;
		set;
	}
	[SfsConvert("f")]
	public string type {
		get;
		set;
	}
	
	public bool IsCustomChallenge {
		// Exact, case-sensitive comparison. A null or any other type value makes both
		// IsCustomChallenge and IsRematchChallenge false.
		get { return type == "custom"; }
	}
	
	public bool IsRematchChallenge {
		get { return type == "rematch"; }
	}
	
}

public class ChallengePlayerAcceptsResponse {

	/// <summary>
	/// Uses the same a to f layout as ChallengePlayerResponse and adds the accepting user's id
	/// under h, with no g key.
	/// </summary>
	public ChallengePlayerAcceptsResponse() {}

	[SfsConvert("a")]
	public string id {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public List<string> playerNames {
		get;
		set;
	}
	
	[SfsConvert("c")]
	public string venue {
		get;
		set;
	}
	[SfsConvert("d")]
	public List<string> gameModes {
		get;
		set;
	}
	[SfsConvert("e")]
	public bool allowReplacePlayers {
		get;
		set;
	}
	[SfsConvert("f")]
	public string type {
		get;
		set;
	}
	[SfsConvert("h")]
	public string userId {
		get;
		set;
	}
}

public class ChallengePlayerRejectResponse {

	public ChallengePlayerRejectResponse() {}

	[SfsConvert("a")]
	public string challengeId {
		get;
		set;
	}
	[SfsConvert("b")]
	public string userId {
		get;
		set;
	}
}

public class ChallengeRejectedResponse {

	public ChallengeRejectedResponse() {}

	[SfsConvert("a")]
	public string challengeId {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public string reason {
		get;
		set;
	}
	 
}

public class MatchCheatResponse {

	public MatchCheatResponse() {}

	[SfsConvert("a")]
	public string matchId {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public string playerData {
		get;
		set;
	}

}

public class PaymentCompletedResponse {

	public PaymentCompletedResponse () {}

	[SfsConvert("a")]
	public string cartId {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public string playerData {
		get;
		set;
	}
	
	[SfsConvert("c")]
	public string cartProductName {
		get;
		set;
	}
	
	[SfsConvert("d")]
	public float cartAmount {
		// The amount is a float here, while the cart and product fields are strings.
		get;
		set;
	}

}
public class StartPaymentRequest {

	/// <summary>
	/// Only the product name is taken from the RealProduct and sent.
	/// </summary>
	public StartPaymentRequest(RealProduct realProduct) {
		ProductName = realProduct.ProductName;
	}

	[SfsConvert("a")]
	public string ProductName {
		get;set;
	}
}
public class VipBonusDueSubsriptionResponse {
	public VipBonusDueSubsriptionResponse() {}
	[SfsConvert("A")]
	public int vipBonus {
		get;
		set;
	}

	[SfsConvert("B")]
	public bool isVip {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public bool isPremium {
		get;
		set;
	}

}
public class StartPaymentResponse {

	public StartPaymentResponse () {}

	[SfsConvert("a")]
	public string productName {
		get;
		set;
	}
	
	[SfsConvert("b")]
	public string token {
		get;
		set;
	}
}
public class OnlinePlayerCountResponse {
	
	public OnlinePlayerCountResponse(){
		// Count starts at 0 until a value is assigned.
		Count = 0;
	}
	
	[SfsConvert("C")]
	public int Count{
		get;set;
	}
}

public class OnlinePlayerListResponse {
	
	public OnlinePlayerListResponse(){
		PlayerResponseData = new List<string>();
	}
	
	[SfsConvert("p")]
	public List<string> PlayerResponseData{
		get;set;
	}
	
}

public class MatchListRequest{
	
	/// <summary>
	/// These three codes are also used by MatchListResponse to tell which kind of list came back.
	/// </summary>
	public const string TOTAL_LIST = "tl";
	public const string SET_OF_USERS_LIST = "sl";
	public const string RUNNING_MATCHES_LIST = "rl";

	/// <summary>
	/// The default request asks for the total list, with no player ids and an empty LastId.
	/// </summary>
	public MatchListRequest(){
		PlayerIds = new List<string>();
		LastId = string.Empty;
		Type = TOTAL_LIST;
	}
	
	/// <summary>
	/// The type follows from the player list. An empty list gives "tl", and ["u1","u2"] gives "sl".
	/// A null list throws at Count. The list is stored by reference, so later changes by the caller
	/// show up in PlayerIds.
	/// </summary>
	public MatchListRequest(List<String> playerIds, string lastId){
		LastId = lastId;
		PlayerIds = playerIds;
		if(playerIds.Count == 0){
			Type = TOTAL_LIST;
		}else{
			Type = SET_OF_USERS_LIST;
		}
	}
	
	/// <summary>
	/// Starts from the default request and only switches Type to "rl", so PlayerIds and LastId stay
	/// empty.
	/// </summary>
	public static MatchListRequest CreateRunningMatchesRequest(){
		MatchListRequest matchListRequest = new MatchListRequest();
		matchListRequest.Type = RUNNING_MATCHES_LIST;
		return matchListRequest;
	}
	
	[SfsConvert("A")]
	public string Type{
		get;set;
	}
	
	[SfsConvert("i")]
	public string LastId{
		get;set;
	}
	
	[SfsConvert("p")]
	public List<String> PlayerIds{
		get;set;
	}
}

public class MatchListResponse {
	
	/// <summary>
	/// List fields start empty and LastId starts as an empty string, while Type stays null until
	/// assigned.
	/// </summary>
	public MatchListResponse(){
		PlayerIds = new List<string>();
		MatchIds = new List<string>();
		LastId = string.Empty;
	}
	
	[SfsConvert("A")]
	public string Type{
		get;set;
	}
	
	[SfsConvert("i")]
	public string LastId{
		get;set;
	}
	
	[SfsConvert("p")]
	public List<String> PlayerIds{
		get;set;
	}
	
	[SfsConvert("l")]
	public List<String> MatchIds{
		get;set;
	}
	
	/// <summary>
	/// These three checks compare Type with MatchListRequest's codes. A Type outside those three,
	/// or null, makes all of them return false.
	/// </summary>
	public bool IsTotalMatchList(){
		return Type == MatchListRequest.TOTAL_LIST;
	}
	
	public bool IsRunningMatchList(){
		return Type == MatchListRequest.RUNNING_MATCHES_LIST;
	}
	
	public bool IsUsersMatchList(){
		return Type == MatchListRequest.SET_OF_USERS_LIST;
	}
}

public class MatchResultRequest {

	/// <summary>
	/// Each Map method assigns a new list, so all four properties are non-null after construction
	/// and are empty for a position with no players.
	/// </summary>
	public MatchResultRequest(IMatchResult matchResult) {
		MapFirstPosition(matchResult);
		MapSecondPosition(matchResult);
		MapThirdPosition(matchResult);
		MapFourthPosition(matchResult);
	}

	[SfsConvert("a")]
	public List<string> firstPositionNames {
		get;
		set;
	}

	[SfsConvert("b")]
	public List<string> secondPositionNames {
		get;
		set;
	}

	[SfsConvert("c")]
	public List<string> thirdPositionNames {
		get;
		set;
	}

	[SfsConvert("d")]
	public List<string> fourthPositionNames {
		get;
		set;
	}

	private void MapFirstPosition(IMatchResult matchResult) {
		firstPositionNames = new List<string>();
		foreach (IPlayer player in matchResult.FirstPositionPlayers) {
			firstPositionNames.Add(player.Username);
			// Each first-position username is also written to the console. The other positions are
			// not printed.
			Console.WriteLine(player.Username);
		}
	}

	private void MapSecondPosition(IMatchResult matchResult) {
		secondPositionNames = new List<string>();
		foreach (IPlayer player in matchResult.SecondPositionPlayers) {
			secondPositionNames.Add(player.Username);
		}
	}

	private void MapThirdPosition(IMatchResult matchResult) {
		thirdPositionNames = new List<string>();
		foreach (IPlayer player in matchResult.ThirdPositionPlayers) {
			thirdPositionNames.Add(player.Username);
		}
	}

	private void MapFourthPosition(IMatchResult matchResult) {
		fourthPositionNames = new List<string>();
		foreach (IPlayer player in matchResult.FourthPositionPlayers) {
			fourthPositionNames.Add(player.Username);
		}
	}
}

public class HighscoreRequest {

	public HighscoreRequest() {}

	[SfsConvert("A")]
	public string Temporality {
		get;set;
	}
	
	[SfsConvert("F")]
	public string Filter {
		get;set;
	}
	
	[SfsConvert("B")]
	public string ListBy {
		get;set;
	}
	
	/// <summary>
	/// FromIndex is a long here and in HighscoreResponse, while the other fields are strings.
	/// </summary>
	[SfsConvert("P")]
	public long FromIndex {
		get;set;
	}
	
	[SfsConvert("U")]
	public string UserId{
		get;set;
	}
	
	[SfsConvert("C")]
	public string CountryCode{
		get;set;
	}

}

public class HighscoreResponse {

	/// <summary>
	/// Each Highscores entry is expected in the form "id:score". The id and the score are taken
	/// from the first two colon-separated parts.
	/// </summary>
	const string LIST_SEPARATOR = ":";
	/// <summary>
	/// Lazily filled by GetPlayerIds and never cleared.
	/// </summary>
	List<string> idsCache;

	public HighscoreResponse() {
		FromIndex = 0;
		UserId = string.Empty;
		Highscores = new List<string>();
		idsCache = new List<string> ();
	    // PlayerStatus is not set here and stays null until assigned, and GetPlayerStatus reads
	    // its Count.
	    PlayerOnlineStatus = new List<bool>();
	}

	/// <summary>
	/// Built once from Highscores and then reused while the cache is non-empty, so later changes to
	/// Highscores are not reflected. The cached list itself is returned, so callers that modify it
	/// change what later lookups see. An entry with no colon yields the whole entry as its id.
	/// </summary>
	public List<String> GetPlayerIds(){
		if (idsCache.Count == 0) {
			foreach (string fullItem in Highscores) {
				idsCache.Add(fullItem.Split(LIST_SEPARATOR.ToCharArray())[0]);
			}
		}
		return idsCache;
	}
	
	/// <summary>
	/// Rebuilt on every call. For "42:1300" the score is "1300". An entry with no colon has no
	/// second part and throws IndexOutOfRangeException.
	/// </summary>
	public List<string> GetScores(){
		List<string> scoresList = new List<string> ();
		foreach (string fullItem in Highscores) {
			scoresList.Add(fullItem.Split(LIST_SEPARATOR.ToCharArray())[1]);
		}
		
		// For filter "f" or "c" each score is lowered by one, so "1300" becomes "1299". A score
		// that is not an integer makes int.Parse throw FormatException.
		if (Filter == "f" || Filter == "c") {
			for(int i = 0; i < scoresList.Count; i++){
				int score = int.Parse(scoresList[i]);
				scoresList[i] =  "" + (score - 1);
			}
		}
		
		return scoresList;
	}
		
	[SfsConvert("A")]
	public string Temporality {
		get;set;
	}
	
	[SfsConvert("F")]
	public string Filter {
		get;set;
	}
	
	[SfsConvert("B")]
	public string ListBy {
		get;set;
	}
	
	[SfsConvert("P")]
	public long FromIndex {
		get;set;
	}
	
	[SfsConvert("U")]
	public string UserId{
		get;set;
	}
	
	[SfsConvert("R")]
	public List<string> Highscores{
		get;set;
	}

    [SfsConvert("ST")]
    public List<String> PlayerStatus
    {
        get; set;
    }

    /// <summary>
    /// The id's position in GetPlayerIds is used as an index into the parallel PlayerStatus list.
    /// With ids ["7","9"] and statuses ["a"], id "9" has index 1, which is not below Count 1, so
    /// the result is an empty string.
    /// </summary>
    public string GetPlayerStatus(string id)
    {
		int playerIndex = GetPlayerIds().IndexOf(id);
        if (playerIndex == -1 || playerIndex >= this.PlayerStatus.Count)
        {
            return string.Empty;
        }
        return this.PlayerStatus[playerIndex];
    }

	[SfsConvert("ON")]
    public List<bool> PlayerOnlineStatus {
        get;
        set;
    }

	/// <summary>
	/// Same index lookup as GetPlayerStatus, but against PlayerOnlineStatus. Returns false when the
	/// id is absent or the list is too short.
	/// </summary>
	public bool GetZoneOnlineStatus(string id)
    {
		int playerIndex = GetPlayerIds().IndexOf(id);
        if (playerIndex == -1 || playerIndex >= PlayerOnlineStatus.Count)
        {
            return false;
        }
        return PlayerOnlineStatus[playerIndex];
    } 

}

public class ModifyFriendsRequest{
	
	public ModifyFriendsRequest(List<string> friendIds){
		// Keeps the caller's list reference rather than a copy. ModifyBlockedPlayersRequest below
		// does the same.
		this.friendIds = friendIds;
	}

	[SfsConvert("f")]
	public List<String> friendIds{
		get;set;
	}
	
}

public class ModifyBlockedPlayersRequest{
	public ModifyBlockedPlayersRequest(List<string> blockedIds)
	{
		this.blockedIds = blockedIds;
	}
	
	
	[SfsConvert("b")]
	public List<String> blockedIds {
		get;set;
	}
}

public class NotAcceptRematchRequest {

	public NotAcceptRematchRequest(List<IGamePlayer> players) {
		// Usernames are collected in the order of the players list.
		playerNames = new List<string>();
		players.ForEach(player => playerNames.Add(player.Username));
	}

	[SfsConvert("a")]
	public List<string> playerNames {
		get;
		set;
	}
}

public class NotAcceptRematchResponse {

	public NotAcceptRematchResponse() {}

	[SfsConvert("a")]
	public string playerName {
		get;
		set;
	}
}

public class ReportPlayerRequest
{
	public ReportPlayerRequest (){}

	[SfsConvert("I")]
	public string ReportedId{
		get;set;
	}
	
	[SfsConvert("R")]
	public string Reason{
		get;set;
	}
}
public class IdsUsernameMatchResponse{
	public IdsUsernameMatchResponse(){}
	
	[SfsConvert("a")]
	public string UsernameMatch{
		get;set;
	}
	
	[SfsConvert("b")]
	public List<string> Ids{
		get;set;
	}

}

public class IdsUsernameMatchRequest{
	public IdsUsernameMatchRequest(string usernameMatch){
		UsernameMatch = usernameMatch;
	}
	
	[SfsConvert("a")]
	public string UsernameMatch{
		get;set;
	}


}

public class ObjectInfoResponse {
	
	public ObjectInfoResponse (){
		ObjectInfo = new List<string>();
	}
	
	[SfsConvert("l")]
	public List<string> ObjectInfo{
		get;set;
	}
}

public class ObjectInfoRequest {
	
	public ObjectInfoRequest (){
		Ids = new List<string>();
	}
	
	/// <summary>
	/// Keeps the given list, so AddId appends to the caller's list. A null list makes AddId throw.
	/// </summary>
	public ObjectInfoRequest(List<string> ids){
		Ids = ids;
	}
	
	[SfsConvert("i")]
	public List<string> Ids{
		get;set;
	}
	
	
	/// <summary>
	/// Appends without checking for duplicates.
	/// </summary>
	public void AddId(string matchId){
		Ids.Add(matchId);
	}
}

public class DrawNpcProposeRequest {
	public DrawNpcProposeRequest(string npcName) {
		this.npcName = npcName;

	}

	[SfsConvert("A")]
	public string npcName {
		get;
		set;
	}

}

public class CheckoutRequest {
	public CheckoutRequest(List<string> productIds) {
		this.productIds = productIds;
	}

	[SfsConvert("a")]
	public List<string> productIds {
		get;
		set;
	}
}public class CheckoutResponse {

	public CheckoutResponse () {}

	[SfsConvert("A")]
	public bool Result {
		get;
		set;
	}

	[SfsConvert("B")]
	public string PlayerData {
		get;
		set;
	}

	[SfsConvert("C")]
	public string ProductsData {
		get;
		set;
	}

	/// <summary>
	/// Returns Result unchanged.
	/// </summary>
	public bool IsCheckoutOk() {
		return Result;
	}
}
public class ChangePasswordRequest {
	public ChangePasswordRequest (){  }
	/// <summary>
	/// The new password goes under key A and the current one under B.
	/// </summary>
	public ChangePasswordRequest(string newPassword, string currentPassword){
		NewPassword = newPassword;
		CurrentPassword = currentPassword;
	}
	
	[SfsConvert("A")]
	public string NewPassword {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string CurrentPassword{
		get;set;
	}
	
}
public class ChangePasswordResponse {
	public ChangePasswordResponse (){  }

	/// <summary>
	/// The keys are D and C, not A and B.
	/// </summary>
	[SfsConvert("D")]
	public string NewEncodedSessionToken {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public bool StatusResponse {
		get;
		set;
	}
}
public class ChangeUsernameRequest {
	public ChangeUsernameRequest() {}
	/// <summary>
	/// NewUsername has a private setter, so only a constructor can set it. The parameterless
	/// constructor leaves it null.
	/// </summary>
	public ChangeUsernameRequest(string newUsername) {
		NewUsername = newUsername;
	}
	
	[SfsConvert("A")]
	public string NewUsername {
		get;
		private set;
	}
}
public class UpdateActiveProductRequest {
	
	public UpdateActiveProductRequest(List<string> serializeProducts){
		this.serializeProducts = serializeProducts;
	}
	
	[SfsConvert("A")]
	public List<String> serializeProducts{
		get;set;
	}
}
public class UpdateSortPhrasesRequest{
	
	public UpdateSortPhrasesRequest(string serializePhrases){
		this.serializePhrases = serializePhrases;
	}
	
	[SfsConvert("A")]
	public string serializePhrases{
		get;set;
	}
}

public class FacebookPurchaseRequest {
	
	public FacebookPurchaseRequest(){}
	
	[SfsConvert("A")]
	public string payment_id {
		get;
		set;
	}
	[SfsConvert("B")]
	public string productName {
		get;
		set;
	}
	[SfsConvert("C")]
	public string quantity{
		get;set;
	}
	[SfsConvert("D")]
	public string status{
		get;set;
	}
	[SfsConvert("E")]
	public string signed_request{
		get;set;
	}
}

public class RequestUserGiftRequest {
	/// <summary>
	/// Both values are fixed at construction because their setters are private.
	/// </summary>
	public RequestUserGiftRequest(string giftName, string payload){
		this.giftName = giftName;
		this.payload = payload;
	}
	
	[SfsConvert("A")]
	public string giftName {
		get;
		private set;
	}
	
	[SfsConvert("B")]
	public string payload {
		get;
		private set;
	}
}
public class OpenUserGiftRequest {
	public OpenUserGiftRequest(string giftId){
		this.giftId = giftId;
	}
	
	[SfsConvert("A")]
	public string giftId {
				get;
				private set;
	}
}
public class PlayerFriendsRequest {
	
	public PlayerFriendsRequest(string userId){
		this.userId = userId;
	}
	
	[SfsConvert("u")]
	public string userId{
		get;set;
	}
}
public class PlayerFriendsResponse {
	public PlayerFriendsResponse() {}
	
	[SfsConvert("u")]
	public string userId {
		get;
		set;
	}
	
	[SfsConvert("f")]
	public List<string> friendIds{
		get;set;
	}
	
}

public class SlotBonusRequest {

	public SlotBonusRequest(string venue) {
		this.Venue = venue;
		// Version is always 1 and cannot be changed from outside, like the venue.
		this.Version = 1;
	}

	[SfsConvert("a")]
	public string Venue { get; private set; }

	[SfsConvert("b")]
	public int Version { get; private set; }

}

public class SlotsVenueStatusRequest {

	public SlotsVenueStatusRequest(string venue) {
		this.Venue = venue;
		this.Version = 1;
	}

	[SfsConvert("a")]
	public string Venue { get; private set; }

	[SfsConvert("b")]
	public int Version { get; private set; }

}

public class SlotSpinRequest {

	/// <summary>
	/// Bet per line and line count are sent separately, and no total bet is computed here. Version
	/// is fixed at 1.
	/// </summary>
	public SlotSpinRequest(int betPerLine, int lines, string venue) {
		this.BetPerLine = betPerLine;
		this.Lines = lines;
		this.Venue = venue;
		this.Version = 1;
	}

	[SfsConvert("a")]
	public int BetPerLine { get; private set; }

	[SfsConvert("b")]
	public int Lines { get; private set; }

	[SfsConvert("c")]
	public string Venue { get; private set; }

	[SfsConvert("d")]
	public int Version { get; private set; }

}

public class MiniSlotSpinRequest {

	public MiniSlotSpinRequest(int bet) {
		this.Bet = bet;
		// Version is fixed at 3, unlike the 1 sent by the other slot requests.
		this.Version = 3;
	}

	[SfsConvert("a")]
	public int Bet { get; private set; }
	
	[SfsConvert("v")]
	public int Version { get; private set; }
	
}
public class SelectSexRequest {
	public SelectSexRequest(ISex sex){
		// IsWoman decides the value: true sends "woman", and anything else sends "man".
		if(sex.IsWoman()){
			this.sex = "woman";
		}else{
			this.sex = "man";
		}
	}
	[SfsConvert("A")]
	public string sex {
		get;set;
	}
}

public class SettingsSaveRequest {

	public SettingsSaveRequest() {}

	public SettingsSaveRequest (string SerializedSettings) {
		this.SerializedSettings = SerializedSettings;
	}

	[SfsConvert("A")]
	public string SerializedSettings {
		get;
		set;
	}
}

public class DatetimeResponse {
	
	public DatetimeResponse() {}
	
	[SfsConvert("A")]
	public string Datetime {
		// The date and time stay as the raw string, and nothing here parses them.
		get;
		set;
	}
}public class DisconnectionReasonResponse : IDisconnectionReason {

	/// <summary>
	/// Supplies IDisconnectionReason with a reason read from key a.
	/// </summary>
	public DisconnectionReasonResponse() {}

	[SfsConvert("a")]
	public string Reason {
		get;
		set;
	}
	
}public class DisconnectionTypes  {

	/// <summary>
	/// Disconnection reasons as plain strings. Compare with these constants rather than retyped
	/// literals, since a value need not match its name, for example USER_LOGIN holds "user_loging".
	/// </summary>
	public const string CONNECTION_CHECKER = "connection_checker";
	public const string TOO_MUCH_RECONNECTIONS = "too_much_reconnections";
	public const string SIMULATE_ACTION_ERROR = "simulate_action_error";
	public const string SERVER_ACTION_ERROR = "server_action_error";
	public const string ACTION_ERROR = "action_error";
	public const string ENTER_LATE_TO_MATCH = "enter_late_to_match";
	public const string APPLICATION_ON_BACKGROUND_TIMEOUT = "application_on_background_timeout";
	public const string APPLICATION_NETWORK_ERROR = "application_network_error";
	public const string APPLICATION_CLOSED = "application_closed";
	public const string APPLICATION_INACTIVITY = "application_inactivity";
	public const string USER_LOGIN = "user_loging";
	public const string ERROR_JOIN_ROOM = "error_join_room";
	public const string GAME_ERROR = "game_error";
	public const string CONNECTION_FAIL = "connection_fail";

}public class ExtensionParamsTypes  {

	/// <summary>
	/// Parameter names "cmd" and "params", kept as constants.
	/// </summary>
	public const string CMD = "cmd";
	public const string PARAMS = "params";

}public class ChangeLocationRequest {

	public ChangeLocationRequest(string countryCode) {
		CountryCode = countryCode;
	}

	[SfsConvert("A")]
	public string CountryCode {
			get;
			set;
	}

}
public class RankingRequest {

	public RankingRequest() {}

	[SfsConvert("U")]
	public string UserId {
		get;
		set;
	}
	[SfsConvert("C")]
	public string CountryCode
	{
		get;
		set;
	}

}

public class RankingResponse {

	public RankingResponse() {}

	[SfsConvert("U")]
	public string UserId {
		get;
		set;
	}
	
	/// <summary>
	/// Key letters do not follow the property names here: FriendsRanking uses C and CountryRanking
	/// uses F.
	/// </summary>
	[SfsConvert("T")]
	public long TotalRanking
	{
		get;set;
	}
	
	[SfsConvert("M")]
	public long MonthRanking
	{
		get;set;
	}
	
	[SfsConvert("C")]
	public long FriendsRanking
	{
		get;set;
	}
	
	[SfsConvert("F")]
	public long CountryRanking
	{
		get;set;
	}
}
public class RunningMatchesCountResponse {
	
	public RunningMatchesCountResponse(){
		// Count starts at 0 until a value is assigned.
		Count = 0;
	}
	
	[SfsConvert("C")]
	public int Count{
		get;set;
	}
}

public class SyncSessionPlayerResponse {
	public SyncSessionPlayerResponse () {}
	
	[SfsConvert("A")]
	public string playerData {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string productsData {
		get;
		set;
	}
}

public class UpdatePlayerStatusRequest{

	public UpdatePlayerStatusRequest(string status){
		this.Status = status;
	}
	
	[SfsConvert("A")]
	public string Status{
		get;set;
	}
}

public class BindEmailAccountToGuestResponse  {
	public BindEmailAccountToGuestResponse(){
		// Code defaults to REGISTRATION_OK, so a fresh instance reports no errors, and the string
		// fields start empty instead of null.
		Code = REGISTRATION_OK;
		EncodedSessionToken = string.Empty;
		Username = string.Empty;
		Email = string.Empty;
	}
	
	public const string REGISTRATION_OK = "REGISTRATION_OK";
	public const string USERNAME_OR_EMAIL_ERROR = "USERNAME_OR_EMAIL_ERROR";
	public const string USER_ALREADY_EXISTS = "USER_ALREADY_EXISTS";
	public const string UNEXPECTED_ERROR = "UNEXPECTED_ERROR";
	
	[SfsConvert("A")]
	public string Code {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string EncodedSessionToken {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public  string Username {
		get;
		set;
	}
	
	[SfsConvert("E")]
	public  string Email {
		get;
		set;
	}
	
	/// <summary>
	/// Any code other than REGISTRATION_OK counts as an error, including UNEXPECTED_ERROR and
	/// unknown codes. A null Code throws, because Equals is called on it.
	/// </summary>
	public bool HasErrors(){
		return !Code.Equals(REGISTRATION_OK);
	}
	
	public bool HasEmailOrUserError(){
		return Code.Equals(USERNAME_OR_EMAIL_ERROR);
	}
	
	public  bool HasPlayerExistsError(){
		return Code.Equals(USER_ALREADY_EXISTS);
	} 
}

public class BindEmailAndPasswordResponse  {
	/// <summary>
	/// Same codes, defaults and checks as BindEmailAccountToGuestResponse, under the same keys.
	/// </summary>
	public BindEmailAndPasswordResponse(){
		Code = REGISTRATION_OK;
		EncodedSessionToken = string.Empty;
		Username = string.Empty;
		Email = string.Empty;
	}
	
	public const string REGISTRATION_OK = "REGISTRATION_OK";
	public const string USERNAME_OR_EMAIL_ERROR = "USERNAME_OR_EMAIL_ERROR";
	public const string USER_ALREADY_EXISTS = "USER_ALREADY_EXISTS";
	public const string UNEXPECTED_ERROR = "UNEXPECTED_ERROR";
	
	[SfsConvert("A")]
	public string Code {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string EncodedSessionToken {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public  string Username {
		get;
		set;
	}
	
	[SfsConvert("E")]
	public  string Email {
		get;
		set;
	}
	
	public bool HasErrors(){
		return !Code.Equals(REGISTRATION_OK);
	}
	
	public bool HasEmailOrUserError(){
		return Code.Equals(USERNAME_OR_EMAIL_ERROR);
	}
	
	public  bool HasPlayerExistsError(){
		return Code.Equals(USER_ALREADY_EXISTS);
	} 
}


public class RegisterGuestResponse {
	/// <summary>
	/// Like the bind responses, but the token is SessionToken under B and there is no email field.
	/// </summary>
	public RegisterGuestResponse(){
		Code = REGISTRATION_OK;
		SessionToken = string.Empty;
		Username = string.Empty;
	}
	
	public const string REGISTRATION_OK = "REGISTRATION_OK";
	public const string USERNAME_OR_EMAIL_ERROR = "USERNAME_OR_EMAIL_ERROR";
	public const string USER_ALREADY_EXISTS = "USER_ALREADY_EXISTS";
	public const string UNEXPECTED_ERROR = "UNEXPECTED_ERROR";
	
	[SfsConvert("A")]
	public string Code {
		get;
		set;
	}
	
	[SfsConvert("B")]
	public string SessionToken {
		get;
		set;
	}
	
	[SfsConvert("C")]
	public  string Username {
		get;
		set;
	}
	
	public bool HasErrors(){
		return !Code.Equals(REGISTRATION_OK);
	}
	
	public bool HasEmailOrUserError(){
		return Code.Equals(USERNAME_OR_EMAIL_ERROR);
	}
	
	public  bool HasPlayerExistsError(){
		return Code.Equals(USER_ALREADY_EXISTS);
	} 
}				

public class RegisterResponse  {
	public RegisterResponse(){
		// Adds PASSWORD_ERROR, which has its own check, and replaces the token and username with a
		// single Data string under B.
		Code = REGISTRATION_OK;
		Data = string.Empty;
	}
	
	public const string REGISTRATION_OK = "REGISTRATION_OK";
	public const string USERNAME_OR_EMAIL_ERROR = "USERNAME_OR_EMAIL_ERROR";
	public const string USER_ALREADY_EXISTS = "USER_ALREADY_EXISTS";
	public const string PASSWORD_ERROR = "PASSWORD_ERROR";
	public const string UNEXPECTED_ERROR = "UNEXPECTED_ERROR";

	[SfsConvert("A")]
	public string Code {
		get;
        set;
    }

	[SfsConvert("B")]
    public string Data {
		get;
        set;
    }

	public bool HasErrors(){
		return !Code.Equals(REGISTRATION_OK);
	}

	public bool HasEmailOrUserError(){
		return Code.Equals(USERNAME_OR_EMAIL_ERROR);
	}
	
	public bool HasPasswordError(){
		return Code.Equals(PASSWORD_ERROR);
	}
	
	public  bool HasPlayerExistsError(){
		return Code.Equals(USER_ALREADY_EXISTS);
    }
    
}



public class UserIdByFacebookAccessToken {

	/// <summary>
	/// Holds a Facebook access token under A and a user id under B, both as plain strings.
	/// </summary>
	public UserIdByFacebookAccessToken () {}

	[SfsConvert("A")]
	public string FacebookAccessToken {
		get;
		set;
	}

	[SfsConvert("B")]
	public string UserId {
		get;
		set;
	}


}

}
