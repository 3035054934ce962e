using System.Collections.Generic;
using CoreNS;

namespace GameNS {
	/// <summary>
	/// A chess match player: its slot in the match, its clock in seconds and its 16 pieces, in
	/// pieceIndex order.
	/// </summary>
	public class ChessPlayer : GamePlayer {
		public int playerIndex;
		public int seconds;
		public List<Piece> pieces = new List<Piece>();

		public ChessPlayer() : base() {
		}
	}
}
