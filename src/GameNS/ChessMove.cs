namespace GameNS {
	/// <summary>
	/// Payload of MOVE_PIECE: the piece that moved and, when castling, the rook that moved with it.
	/// </summary>
	public class ChessMove {
		public Piece piece;
		public Piece rook;

		public ChessMove(Piece piece, Piece rook) {
			this.piece = piece;
			this.rook = rook;
		}
	}
}
