using UnityEngine;

//definicion de estado de la maquina de estados
namespace GameNS {
	/// <summary>
	/// State names of the state machine. GameContext binds one command to each, so a new state
	/// needs a binding there.
	/// </summary>
	public class StateStore {
		
		public const string RAFFLE_SHOW = "raffleShow";
		public const string USER_MOVES = "userMoves";
		public const string USER_SHOW_MOVE = "userShowMove";
		public const string TURN_ANALYZE = "turnAnalize";
		public const string END = "end";
		public const string RESYNC = "resync";
	}
}
