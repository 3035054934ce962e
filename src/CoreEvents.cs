/*
 * Defines string constants used as event keys for connection, login, rooms, match processing,
 * scenes, buttons, panels, loaders, blur and server requests. Each value equals its constant's
 * name, except GAME_RESYNCRONIZE, whose value is "GAME_START_RESYNCRONIZE". Code that dispatches
 * or listens by raw string must therefore use the value, not the name. The class holds only
 * constants and an empty constructor, and raises no event itself.
 */
namespace CoreNS {
	/// <summary>
	/// Core events.
	/// 
	/// Events responsable for the connection to the server and
	/// login functionalities.
	/// 
	/// 
	/// </summary>
	public class CoreEvents {
		/// <summary>
		/// Connection keys; connecting, success, failure and lost connection each have their own
		/// key, so listeners can tell them apart.
		/// </summary>
		public const string ON_CONNECTION = "ON_CONNECTION";
		public const string CONNECTING = "CONNECTING";
		public const string ON_CONNECTION_FAIL = "ON_CONNECTION_FAIL";
		public const string ON_CONNECTION_LOST = "ON_CONNECTION_LOST";
		//LOGIN
		public const string ON_LOGIN = "ON_LOGIN";
		/// <summary>
		/// Login errors use a key separate from both ON_LOGIN and the session-login-complete key.
		/// </summary>
		public const string ON_LOGIN_ERROR = "ON_LOGIN_ERROR";
		public const string ON_SESSION_LOGIN_COMPLETE = "ON_SESSION_LOGIN_COMPLETE";
		//ROOMS
		public const string ON_JOIN_ROOM = "ON_JOIN_ROOM";
		/// <summary>
		/// Room keys for a user entering, exiting or disconnecting, separate from ON_JOIN_ROOM.
		/// </summary>
		public const string ON_USER_ENTER_ROOM = "ON_USER_ENTER_ROOM";
		public const string ON_USER_EXIT_ROOM = "ON_USER_EXIT_ROOM";
		public const string ON_USER_DISCONNECT_ROOM = "ON_USER_DISCONNECT_ROOM";
		//EXTENSIONS
		public const string ON_EXTENSION_RESPONSE = "ON_EXTENSION_RESPONSE";
		//MATCH
		public const string ON_OBJECT_MESSAGE = "ON_OBJECT_MESSAGE";
		/// <summary>
		/// Match processing keys come as PRE_/POST_ pairs, one pair for match status and one for
		/// resynchronize, next to the total-resynchronize request.
		/// </summary>
		public const string ON_REQUEST_TOTAL_RESYNCRONIZE = "ON_REQUEST_TOTAL_RESYNCRONIZE";
		public const string PRE_PROCESS_MATCH_STATUS = "PRE_PROCESS_MATCH_STATUS";
		public const string POST_PROCESS_MATCH_STATUS = "POST_PROCESS_MATCH_STATUS";
		public const string PRE_PROCESS_RESYNCRONIZE = "PRE_PROCESS_RESYNCRONIZE";
		public const string POST_PROCESS_RESYNCRONIZE = "POST_PROCESS_RESYNCRONIZE";

		//SCENES

		public const string PRE_EXIT_SCENE = "PRE_EXIT_SCENE";
		/// <summary>
		/// Scene keys; PRE_EXIT_SCENE is a distinct key from EXIT_SCENE.
		/// </summary>
		public const string EXIT_SCENE = "EXIT_SCENE";
		public const string EXIT_LIMBO = "EXIT_LIMBO";
		public const string MATCH_CREATED_FROM_ROOM = "MATCH_CREATED_FROM_ROOM";

		//GAMEMODE
		public const string GAME_RESYNCRONIZE = "GAME_START_RESYNCRONIZE";

		//ROUND 
		public const string GAME_START_CHANGING_ROUND = "GAME_START_CHANGING_ROUND";
		/// <summary>
		/// Round keys; both values match their constant names.
		/// </summary>
		public const string GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND = "GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND";

		//BUTTONS
		public const string ON_GO_HOME = "ON_GO_HOME";
		/// <summary>
		/// Button keys for home, exit and options.
		/// </summary>
		public const string ON_EXIT = "ON_EXIT";
		public const string ON_OPTIONS = "ON_OPTIONS";

		/// <summary>
		/// Event when the ntfPanel is Showed
		/// </summary>
		public const string NOTIFICATION_PANEL = "NOTIFICATION_PANEL";
		/// <summary>
		/// Cancel key paired with NOTIFICATION_PANEL above.
		/// </summary>
		public const string NOTIFICATION_PANEL_CANCEL = "NOTIFICATION_PANEL_CANCEL";

		/// <summary>
		/// Toast panels use their own show and close keys, distinct from the notification panel
		/// keys.
		/// </summary>
		public const string TOAST_NOTIFICATION_PANEL = "TOAST_NOTIFICATION_PANEL";
		public const string TOAST_NOTIFICATION_PANEL_CLOSE = "TOAST_NOTIFICATION_PANEL_CLOSE";
		/// <summary>
		/// Loader events
		/// </summary>
		public const string SHOW_LOADER = "SHOW_LOADER";
		/// <summary>
		/// Loader and loading are distinct keys, each with a show and a hide value; progress
		/// updates have their own key.
		/// </summary>
		public const string HIDE_LOADER = "HIDE_LOADER";
		public const string SHOW_LOADING = "SHOW_LOADING";
		public const string HIDE_LOADING = "HIDE_LOADING";
		public const string UPDATE_LOADING_PROGRESS = "UPDATE_LOADING_PROGRESS";

		/// <summary>
		/// Blur events
		/// </summary>
		public const string BLUR_ON = "BLUR_ON";
		/// <summary>
		/// BLUR_OFF_FINISHED is a separate key from BLUR_OFF, so listeners can respond to either
		/// one.
		/// </summary>
		public const string BLUR_OFF = "BLUR_OFF";
		public const string BLUR_OFF_FINISHED = "BLUR_OFF_FINISHED";


		/// <summary>
		/// Server events
		/// </summary>

		public const string REQUEST_PLAYER_INFO_TO_SERVER = "REQUEST_PLAYER_INFO_TO_SERVER";
		/// <summary>
		/// Player and match lookup requests; the variants by username, online list, count and
		/// running matches each need their own key.
		/// </summary>
		public const string REQUEST_PLAYER_INFO_TO_SERVER_BY_USERNAME = "REQUEST_PLAYER_INFO_TO_SERVER_BY_USERNAME";
		public const string REQUEST_PLAYER_IDS_TO_SERVER_BY_USERNAME_MATCH = "REQUEST_PLAYER_IDS_TO_SERVER_BY_USERNAME_MATCH";
		public const string REQUEST_ONLINE_PLAYER_LIST_TO_SERVER = "REQUEST_ONLINE_PLAYER_LIST_TO_SERVER";
		public const string REQUEST_COUNT_ONLINE_PLAYER_TO_SERVER = "REQUEST_COUNT_ONLINE_PLAYER_TO_SERVER";
		public const string REQUEST_MATCH_INFO_TO_SERVER = "REQUEST_MATCH_INFO_TO_SERVER";
		public const string REQUEST_MATCH_LIST_TO_SERVER = "REQUEST_MATCH_LIST_TO_SERVER";
		public const string REQUEST_RUNNING_MATCH_LIST_TO_SERVER = "REQUEST_RUNNING_MATCH_LIST_TO_SERVER";
		public const string REQUEST_RUNNING_MATCH_COUNT_TO_SERVER = "REQUEST_RUNNING_MATCH_COUNT_TO_SERVER";

		/// <summary>
		/// Highscore and ranking requests use separate keys.
		/// </summary>
		public const string REQUEST_HIGHSCORES_TO_SERVER = "REQUEST_HIGHSCORES_TO_SERVER";
		public const string REQUEST_RANKING_TO_SERVER = "REQUEST_RANKING_TO_SERVER";

		/// <summary>
		/// Friend and block requests each pair with a MAX_..._REACHED key for the limit case.
		/// </summary>
		public const string REQUEST_ADD_FRIENDS = "REQUEST_ADD_FRIENDS";
		public const string MAX_ADD_FRIENDS_REACHED = "MAX_ADD_FRIENDS_REACHED";
		public const string REQUEST_REMOVE_FRIENDS = "REQUEST_REMOVE_FRIENDS";
		public const string REQUEST_PLAYER_FRIENDS = "REQUEST_PLAYER_FRIENDS";
		public const string REQUEST_BLOCK_PLAYER = "REQUEST_BLOCK_PLAYER";
		public const string MAX_BLOCK_PLAYER_REACHED = "MAX_BLOCK_PLAYER_REACHED";
		public const string REQUEST_UNBLOCK_PLAYER = "REQUEST_UNBLOCK_PLAYER";
		/// <summary>
		/// Avatar keys distinguish an update, a successful save and an invalid save.
		/// </summary>
		public const string AVATAR_UPDATED = "AVATAR_UPDATED";
		public const string AVATAR_SAVED = "AVATAR_SAVED";
		public const string AVATAR_INVALID_SAVE = "AVATAR_INVALID_SAVE";

		/// <summary>
		/// Cart checkout plus separate valid and error keys for virtual purchases.
		/// </summary>
		public const string CHECKOUT_CART = "CHECKOUT_CART";
		public const string VALID_VIRTUAL_PURCHASE = "VALID_VIRTUAL_PURCHASE";
		public const string ERROR_VIRTUAL_PURCHASE = "ERROR_VIRTUAL_PURCHASE";

		/// <summary>
		/// Session keys for saved, changed, updated and sync-request states of the session player
		/// and settings.
		/// </summary>
		public const string SESSION_PLAYER_SAVED = "SESSION_PLAYER_SAVED";
		public const string SESSION_GIFT_SAVED = "SESSION_GIFT_SAVED";
		public const string SESSION_PLAYER_CHANGED = "SESSION_PLAYER_CHANGED";
		public const string SESSION_PHRASES_ORDER_SAVED = "SESSION_PHRASES_ORDER_SAVED";
        public const string SESSION_SETTINGS_SAVED = "SESSION_SETTINGS_SAVED";
		public const string SESSION_SETTINGS_UPDATED = "SESSION_SETTINGS_UPDATED";
		public const string SESSION_PLAYER_CHANGE_LOCATION = "SESSION_PLAYER_CHANGE_LOCATION";
		public const string REQUEST_SESSION_PLAYER_SYNC = "REQUEST_SESSION_PLAYER_SYNC";
		public const string PLAYER_INFO_UPDATED = "PLAYER_INFO_UPDATED";

		/// <summary>
		/// Single key for product status changes.
		/// </summary>
		public const string PRODUCTS_STATUS_UPDATED = "PRODUCTS_STATUS_UPDATED";

		public const string REQUEST_GET_HTTP = "REQUEST_GET_HTTP";
		public const string REQUEST_REPORT_PLAYER = "REQUEST_REPORT_PLAYER";

		/// <summary>
		/// Password change has request, result and error keys.
		/// </summary>
		public const string CHANGE_PASSWORD_REQUEST = "CHANGE_PASSWORD_REQUEST";
		public const string CHANGE_PASSWORD = "CHANGE_PASSWORD";
		public const string CHANGE_PASSWORD_ERROR = "CHANGE_PASSWORD_ERROR";

		public const string LOGOUT = "LOGOUT";


		/// <summary>
		/// Registration and account-binding result keys, one for each flow.
		/// </summary>
		public const string REGISTER_RESULT = "REGISTER_RESULT";
		public const string REGISTER_GUEST_RESULT = "REGISTER_GUEST_RESULT";
		public const string BIND_EMAIL_AND_PASSWORD_RESULT = "BIND_EMAIL_AND_PASSWORD_RESULT";
		public const string BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT = "BIND_EMAIL_ACCOUNT_TO_GUEST_RESULT";

		/// <summary>
		/// Facebook registration has separate allowed and denied keys.
		/// </summary>
		public const string REGISTER_FACEBOOK_ALLOWED = "REGISTER_FACEBOOK_ALLOWED";
		public const string REGISTER_FACEBOOK_DENIED = "REGISTER_FACEBOOK_DENIED";

		public const string VIP_BONUS_UPDATED = "VIP_BONUS_UPDATED";

		public const string HIDE_BLUR_COLLIDER = "HIDE_BLUR_COLLIDER";

		public const string ON_BROWSER_MOUSE_DOWN = "ON_BROWSER_MOUSE_DOWN";

		public const string SERVER_UNDER_MAINTENANCE = "SERVER_UNDER_MAINTENANCE";

		public const string START_LIVE_REGISTER = "START_LIVE_REGISTER";

		public CoreEvents() {}
	}
}
