/*
 * Event names for toggling the options and chat layers and for connection checks.
 */
namespace CoreNS {
public class GameEvents
{
	/// <summary>
	/// Same value as the GameBaseEvents constant of the same name.
	/// </summary>
	public const string TOOGLE_OPTIONS_GAME_LAYER 	= "TOOGLE_OPTIONS_GAME_LAYER";
	public const string TOOGLE_CHAT_GAME_LAYER 		= "TOOGLE_CHAT_GAME_LAYER";
	public const string CONNECTION_CHECKER_REQUEST 	= "CONNECTION_CHECKER_REQUEST";
}
}
