// Stand-in for the SmartFox 2X client API (Sfs2X.Core): the events SmartFox fires, with their names and parameters.
using System.Collections.Generic;

namespace Sfs2X.Core
{
	public delegate void EventListenerDelegate(BaseEvent evt);

	public class BaseEvent
	{
		internal BaseEvent(string type, Dictionary<string, object> parameters)
		{
			Type = type;
			Params = parameters;
		}

		public string Type { get; private set; }
		public Dictionary<string, object> Params { get; private set; }
	}

	/// <summary>
	/// The event names; the server stand-in uses the same names on the wire.
	/// </summary>
	public static class SFSEvent
	{
		public const string CONNECTION = "connection";
		public const string CONNECTION_LOST = "connectionLost";
		public const string CRYPTO_INIT = "cryptoInit";
		public const string LOGIN = "login";
		public const string LOGIN_ERROR = "loginError";
		public const string LOGOUT = "logout";
		public const string ROOM_JOIN = "roomJoin";
		public const string ROOM_JOIN_ERROR = "roomJoinError";
		public const string ROOM_VARIABLES_UPDATE = "roomVariablesUpdate";
		public const string USER_ENTER_ROOM = "userEnterRoom";
		public const string USER_EXIT_ROOM = "userExitRoom";
		public const string EXTENSION_RESPONSE = "extensionResponse";
		public const string OBJECT_MESSAGE = "objectMessage";
		public const string PING_PONG = "pingPong";
		public const string MODERATOR_MESSAGE = "moderatorMessage";
	}
}
