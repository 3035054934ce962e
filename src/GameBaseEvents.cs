/*
 * Event names for the options layer and for draw negotiation; DrawManager dispatches the draw
 * events on the context dispatcher.
 */
namespace CoreNS {
public class GameBaseEvents
{
	public const string TOOGLE_OPTIONS_GAME_LAYER 	= "TOOGLE_OPTIONS_GAME_LAYER";
	public const string PROPOSE_MATCH_DRAW 			= "PROPOSE_MATCH_DRAW";
	/// <summary>
	/// The string value differs from the constant's name, so listeners must match on the constant.
	/// </summary>
	public const string PROPOSE_NPC_MATCH_DRAW 		= "PROPOSE_N_MATCH_DRAW";
	public const string ACCEPT_MATCH_DRAW 			= "ACCEPT_MATCH_DRAW";
	public const string REJECT_MATCH_DRAW 			= "REJECT_MATCH_DRAW";
	public const string SERVER_REJECT_MATCH_DRAW 	= "SERVER_REJECT_MATCH_DRAW";
}
}
