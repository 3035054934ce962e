/*
 * Event names for the match lifecycle: start, initial status request, reporting a finish, cheat or
 * quit, turn-timer steps and timeout, hiding the time, and a player going inactive or becoming
 * active again. Each value equals its constant's name.
 */
using CoreNS;

namespace CoreNS {
public class GameFlowEvents
{
	public const string GAME_START_MATCH = "GAME_START_MATCH";
	public const string GAME_REQUEST_INITIAL_STATUS = "GAME_REQUEST_INITIAL_STATUS";
	public const string GAME_COMUNICATE_FINISH_MATCH = "GAME_COMUNICATE_FINISH_MATCH";
	public const string GAME_COMUNICATE_MATCH_CHEAT = "GAME_COMUNICATE_MATCH_CHEAT";
	public const string GAME_COMUNICATE_QUIT_MATCH = "GAME_COMUNICATE_QUIT_MATCH";
	public const string GAME_TURN_TIME_STEP = "GAME_TURN_TIME_STEP";
	public const string GAME_TURN_TIME_OUT = "GAME_TURN_TIME_OUT";
	public const string GAME_HIDE_TIME = "GAME_HIDE_TIME";
	public const string GAME_PLAYER_INACTIVITY = "GAME_PLAYER_INACTIVITY";
	public const string GAME_PLAYER_ACTIVE_AGAIN = "GAME_PLAYER_ACTIVE_AGAIN";
}
}
