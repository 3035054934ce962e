/*
 * Declares a flat table of string constants used as short command codes, named for game, account,
 * social, chat, payment and slot messages. The class holds no state and no logic; callers read the
 * fields by name. Because they are const, the C# compiler copies each value into every referencing
 * assembly, so changing a value means rebuilding those callers. String and string are the same
 * type here. Every value in the class is distinct, and a new code must not reuse an existing one.
 */
using System;
namespace CoreNS
{
	public class ExtensionRequestTypes
	{
		/// <summary>
		/// The one-letter codes here (G, H, S, T) share a space with L, X, Z, Q, W and R below, so
		/// a new one-letter code must avoid all ten.
		/// </summary>
		public const String GAME_ACTION = "G";
		public const string GAME_SERVER_ACTION = "H";
		public const string GAME_SIMULATE_ACTION = "S";
		/// <summary>
		/// LA and T are named as a request and response pair, but unlike the Mr/Mx style pairs
		/// below they share no common stem.
		/// </summary>
		public const String GAME_REQUEST_LOST_ACTIONS = "LA"; 
		public const String GAME_RESPONSE_LOST_ACTIONS = "T"; 
		public const String GAME_INITIAL_ACTION_REQUEST = "IAr";
		
		public const String GAME_OPTIONAL_ACTION = "Goa";
		
		public const String LIMBO 				= "L";
		public const String LIMBO_EXIT 			= "X";
		public const String KEEP_ALIVE 			= "Z";
		/// <summary>
		/// The match-status response SM reverses the letters of the request MS; it does not change
		/// a suffix.
		/// </summary>
		public const String REQUEST_ENTER_MATCH = "EM";
		public const String REQUEST_MATCH_STATUS = "MS";
		public const String RESPONSE_MATCH_STATUS = "SM";
		public const string REQUEST_CONNECTION_STATUS = "Q";
		public const string RESPONSE_CONNECTION_STATUS = "W";

		/// <summary>
		/// R and Rx, and Rguestr and Rguestx, show the suffix pattern many pairs follow: the
		/// request ends in r or has no suffix, and the response ends in x.
		/// </summary>
		public const string REGISTER 				= "R";
		public const string REGISTER_RESPONSE 		= "Rx";
		public const string REGISTER_GUEST 			= "Rguestr";	
		public const string REGISTER_GUEST_RESPONSE = "Rguestx";
		public const string BIND_EMAIL_AND_PASSWORD 				= "Cemr";	
		public const string BIND_EMAIL_AND_PASSWORD_RESPONSE 		= "Cemx";
		/// <summary>
		/// These three bind and lookup codes have no response constant in this class.
		/// </summary>
		public const string BIND_EMAIL_ACCOUNT_TO_GUEST 					= "Bcctg";
		public const string BIND_FACEBOOK_ACCOUNT									= "BFaccr";
		public const string USER_BY_FACEBOOK_ACCOUNT							= "GtFaccr";
		


		/// <summary>
		/// Many pairs from here on share a stem and swap a final r for x, such as Mr and Mx or Pcr
		/// and Pcx. Piur has no response of its own, so PLAYERS_INFO_RESPONSE is the only one named
		/// for either player-info request.
		/// </summary>
		public const String MATCHES_LIST_REQUEST 	= "Mr";
		public const String MATCHES_LIST_RESPONSE 	= "Mx";
		public const String MATCHES_INFO_REQUEST 	= "Mir";
		public const String MATCHES_INFO_RESPONSE 	= "Mix";
		public const String PLAYERS_INFO_REQUEST  	= "Pir";
		public const string PLAYERS_INFO_BY_USERNAME_REQUEST  	= "Piur";
		public const String PLAYERS_INFO_RESPONSE	= "Pix";
		public const String PLAYERS_IDS_NAME_MATCH_REQUEST 		= "Pmr";
		public const String PLAYERS_IDS_NAME_MATCH_RESPONSE 	= "Pmx";
		public const String ONLINE_PLAYER_LIST_REQUEST  		= "Por";
		public const String ONLINE_PLAYER_LIST_RESPONSE 		= "Pox";
		public const String ONLINE_PLAYER_COUNT_REQUEST 		= "Pcr";
		public const String ONLINE_PLAYER_COUNT_RESPONSE 		= "Pcx";
		public const String RUNNING_MATCHES_COUNT_REQUEST   	= "Rmr";
		public const String RUNNING_MATCHES_COUNT_RESPONSE  	= "Rmx";
		public const String HIGHSCORE_REQUEST 					= "Sr";
		public const String HIGHSCORE_RESPONSE 					= "Sx";
		public const String USER_RANKING_REQUEST 				= "URr";
		public const String USER_RANKING_RESPONSE 				= "URx";
		public const String AVATAR_SAVE_REQUEST 				= "Ar";
		public const String AVATAR_RESET 						= "Avrt";
		/// <summary>
		/// Cr is a prefix of Crjr, Crjx and Crmctr below, so these codes stay distinct only when
		/// compared as whole strings.
		/// </summary>
		public const String CHECKOUT_REQUEST 					= "Cr";
		public const String CHECKOUT_RESPONSE 					= "Cx";
		public const String MATCH_RESULT_REQUEST 				= "MRx";
		/// <summary>
		/// Qtp and the add, remove, block, unblock and report codes below have no response
		/// constants; of the friend codes, only Fgr has one (Fgx).
		/// </summary>
		public const String MATCH_QUIT_PLAYER 					= "Qtp";
		public const String USER_FRIEND_REQUEST 				= "Fgr";
		public const String USER_FRIEND_RESPONSE 				= "Fgx";
		public const String ADD_FRIEND_REQUEST 					= "Far";
		public const String REMOVE_FRIEND_REQUEST		    	= "Frr";
		public const String BLOCK_PLAYERS_REQUEST 				= "Blr";
		public const String UNBLOCK_PLAYERS_REQUEST 			= "UBlr";
		public const String REPORT_PLAYER_REQUEST 				= "Rpr";
		/// <summary>
		/// Chat uses three pairs: Cmr/Cmx for the match, Cpr/Cpx for private, and Vr/Vx for public.
		/// </summary>
		public const String CHAT_MATCH_REQUEST 					= "Cmr";
		public const String CHAT_MATCH_RESPONSE 				= "Cmx";
		public const String CHAT_PRIVATE_REQUEST 				= "Cpr";
		public const String CHAT_PRIVATE_RESPONSE 				= "Cpx";
		public const String CHAT_PUBLIC_REQUEST 				= "Vr";
		public const String CHAT_PUBLIC_RESPONSE 				= "Vx";
		public const String UPDATE_ACTIVE_PRODUCT_REQUEST  		= "Par";
		public const String UPDATE_SORT_PHRASES_REQUEST    		= "Spr";
		public const String SAVE_SETTINGS_REQUEST 				= "Ssr";
		/// <summary>
		/// Cwr and Cwx are the change-password values; the settings loader binds its command to the
		/// text CHANGE_PASSWORD_REQUEST, the constant's name, not to Cwr.
		/// </summary>
		public const String CHANGE_PASSWORD_REQUEST             = "Cwr";
		public const String CHANGE_PASSWORD_RESPONSE            = "Cwx";
		public const String SERVER_DATETIME_REQUEST				="Dtr";
		public const String SERVER_DATETIME_RESPONSE 			="Dtx";
		public const String UPDATE_PLAYER_STATUS_REQUEST 		="Psr";
		public const String CHANGE_PLAYER_COUNTRY_REQUEST 		="Ccr";
		/// <summary>
		/// NDpr is Dpr with a leading N. Propose and reject each have a response (Dpx, Drx), accept
		/// has none, and the finished-with-draw constant has only a response value.
		/// </summary>
		public const String DRAW_PROPOSE_REQUEST 				="Dpr";
		public const String NPC_DRAW_PROPOSE_REQUEST 			="NDpr";
		public const String DRAW_PROPOSE_RESPONSE 				="Dpx";
		public const String DRAW_ACCEPT_REQUEST 				="Dar";
		public const String DRAW_REJECT_REQUEST 				="Drr";
		public const String DRAW_REJECT_RESPONSE 				="Drx";
		public const String MATH_FINISHED_WITH_DRAW_RESPONSE	="Mfdx";
		
		/// <summary>
		/// Cplr/Cplx and Ccfr/Ccfx follow the r/x pairing. Crjx is declared before Crjr, but
		/// declaration order has no effect on constants.
		/// </summary>
		public const string CHALLENGE_PLAYER_REQUEST                 	=  "Cplr";
	    public const string CHALLENGE_CUSTOM_REQUEST		             =  "Cctr";
		public const string CHALLENGE_REMATCH_REQUEST                 	=  "Crmctr";
		public const string CHALLENGE_PLAYER_RESPONSE                 	=  "Cplx";
		public const string CHALLENGE_CONFIRM_REQUEST				  	=  "Ccfr";
		public const string CHALLENGE_CONFIRM_RESPONSE				 	=  "Ccfx";
		public const String CHALLENGE_REJECTED_RESPONSE               	= "Crjx";
		public const String CHALLENGE_REJECTED_REQUEST                	= "Crjr";
		public const String CHALLENGE_PLAYER_REJECT_RESPONSE           	= "Chprr";
		public const String CHALLENGE_PLAYER_ACCEPTS_RESPONSE  		  	= "Cpaccr";
		public const String CHALLENGE_USER_NOT_ACCEPT_REMATCH_REQUEST 	= "Cunarr";
		public const String CHALLENGE_USER_NOT_ACCEPT_REMATCH_RESPONSE  = "Cunarx";

		/// <summary>
		/// Pycx is Pyx with a c inserted, so it is a separate code and not a variant of
		/// START_PAYMENT_RESPONSE.
		/// </summary>
		public const string START_PAYMENT_REQUEST						= "Pyr";
		public const string CONFIRM_FACEBOOK_PURCHASE_REQUEST			= "Cfbpmt";
		public const string CONFIRM_FACEBOOK_SUBSCRIPTION_PURCHASE_REQUEST	= "Cscvfbpmt";
		
		public const string START_PAYMENT_RESPONSE						= "Pyx";
		public const string PAYMENT_COMPLETED_RESPONSE					= "Pycx";
		/// <summary>
		/// sdx is the only value here that starts with a lowercase letter; string == is ordinal and
		/// case-sensitive, so it does not equal Sdx.
		/// </summary>
		public const string SERVER_DISCONNECT_USER_RESPONSE				= "sdx";
		public const String MATCH_CHEAT_REQUEST							= "MCr";
		public const String MATCH_CHEAT_RESPONSE						= "MCx";
		public const String PLAYER_ENTER_BACKGROUND						= "Penb";
		public const String PLAYER_EXIT_BACKGROUND						= "Pexb";
		/// <summary>
		/// Facebook login and register each have one request and two responses, allowed ending in
		/// ax and denied ending in dx, as with LFr, LFax and LFdx.
		/// </summary>
		public const string LOGIN_FACEBOOK_REQUEST						= "LFr";
		public const string REGISTER_FACEBOOK_ALLOWED_RESPONSE			= "RFax";
		public const string REGISTER_FACEBOOK_DENIED_RESPONSE			= "RFdx";
		public const string REGISTER_FACEBOOK_REQUEST					= "RFr";
		public const string LOGIN_FACEBOOK_ALLOWED_RESPONSE				= "LFax";
		public const string LOGIN_FACEBOOK_DENIED_RESPONSE				= "LFdx";
		public const string INVITE_FACEBOOK_REQUEST						= "Finrq";
		public const string INVITED_FACEBOOK_BY_GAME_REQUEST			= "IFbgrq";
		public const string MAX_DAILY_POINTS_REACHED              		= "MDpx";
		public const string VIP_BONUS_DUE_SUBSCRIPTION_UPDATE			= "VBsux";
		public const string SYNC_SESSION_PLAYER_REQUEST					= "SyncPr";
		public const string SYNC_SESSION_PLAYER_RESPONSE				= "SynPx";
		public const string SELECT_SEX_REQUEST				            = "Slsr";
		public const string SELECT_SEX_RESPONSE							= "Slsx";
		public const string IS_SERVER_UNDER_MAINTENANCE_RESPONSE		= "Sumanx";

		/// <summary>
		/// Each store pairs a Pr request with a Px response; the restored-purchase request has no
		/// response constant.
		/// </summary>
		public const string ANDROID_PURCHASE_REQUEST = "AndPr";
		public const string ANDROID_PURCHASE_RESPONSE = "AndPx";
		public const string APPLE_PURCHASE_REQUEST = "AppPr";
		public const string APPLE_PURCHASE_RESPONSE = "AppPx";
		public const string APPLE_RESTORED_PURCHASE_REQUEST = "ARtdppPr";
		

		/// <summary>
		/// BmnR ends in a capital R, unlike its response Bmnx. Error codes append Er to the request
		/// value, so BossEr is Boss plus Er and SlExmsxEr is SlExmsx plus Er.
		/// </summary>
		public const string BET_ON_MINISLOTS_REQUEST = "BmnR";
		public const string BET_ON_MINISLOTS_RESPONSE = "Bmnx";
		public const string BET_ON_MINISLOTS_ERROR			= "QMsEr";
		public const string GET_FREE_COINS_SUPERSLOTS_REQUEST = "Grcns";
		public const string BET_ON_SUPERSLOTS_REQUEST = "Boss";
		public const string BET_ON_SUPERSLOTS_ERROR	= "BossEr";
		public const string SUPERSLOTS_STATUS = "Slsts"; 
		public const string EXCHANGE_SUPERSLOTS_BONUS_REQUEST= "SlExmsx";
		public const string EXCHANGE_SUPERSLOTS_BONUS_ERROR = "SlExmsxEr";
		/// <summary>
		/// Here the request value ends in x and the response in r, against the usual pattern, so
		/// tell the two sides apart by constant name.
		/// </summary>
		public const string EXCHANGE_MINISLOTS_BONUS_REQUEST= "Exmsx";
		public const string EXCHANGE_MINISLOTS_BONUS_RESPONSE = "Exmsr";
		public const string EXCHANGE_MINISLOTS_BONUS_ERROR	= "ExmsEr";

		public const string EXCHANGE_MINISLOTS_RED_BONUS_REQUEST= "Erxmsx";
		public const string EXCHANGE_MINISLOTS_RED_BONUS_RESPONSE = "ErxmsEr";
		public const string EXCHANGE_MINISLOTS_RED_BONUS_ERROR	= "Exrmsr";

		/// <summary>
		/// QMsJ starts with the same QMs as QMsEr, another place where only a whole-string match
		/// tells codes apart.
		/// </summary>
		public const string QUERY_MINISLOTS_USER_SHARE_STATUS = "QMsJ";

		public const string DEFINE_USER_GENDER = "Dugr";
		public const string DEFINE_USER_GENDER_ERROR = "Dugrerr";
		
		public const string RATE_ON_ANDROID = "RoAn";
		public const string RATE_ON_IOS = "Roios";
		public const string BAR_RATE_OPINION = "BRaop";
		public const string REQUEST_USER_GIFT = "Regft";
		public const string OPEN_USER_GIFT = "Opgft";
		public const string DEFINE_USER_NAME = "Dfun";
		public const string DEFINE_USER_NAME_ERROR = "Dfunerr";
		public const string USER_ADS_DATA = "Uadts";
		public const string REWARD_ADS_VIDEO_WATCHED = "Srwdv";
		public const string VIRTUAL_STORE = "VrtSt";
		
	}
}
