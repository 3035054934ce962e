/*
 * Manages turn order over the game players. It reads the current or previous turn player by index
 * or as a typed IGamePlayer, and sets the turn by index, username or player. Turns can move on,
 * repeat the player or skip a count of players, and the direction can be set forward, set backward
 * or inverted. HasToSimulateAction and Reset complete it.
 */
namespace CoreNS
{
	public interface ITurnManager
	{
		int GetTurnPlayerIndex ();
		IGamePlayer GetTurnPlayer ();
		T GetTurnPlayer<T> () where T : IGamePlayer;
		IGamePlayer GetPreviousTurnPlayer ();
		T GetPreviousTurnPlayer<T> () where T : IGamePlayer;
		void SetTurnIndex (int index);
		void SetTurnPlayer (string username);
		void SetTurnPlayer (IGamePlayer player);
		void MoveToNextPlayer ();
		void RepeatPlayer ();
		void InvertDirection ();
		void GoForward ();
		void GoBackward ();
		bool IsForward ();
		bool IsBackward ();
		void SkipPlayers (int numberToSkip);
		bool HasToSimulateAction();
		void Reset ();
	}
}
