using CoreNS;

namespace GameNS
{
    /// <summary>
    /// State "userMoves": the turn player moves. A local human drags a piece (PieceSpriteView adds
    /// the MoveAction), the computer moves through SIMULATE_MOVE and the chess engine, and an
    /// online opponent's move arrives from the server. The move is checked against the rules and
    /// applied to MatchLogic here; an illegal one changes nothing and the same player moves again.
    /// </summary>
    public class UserMovesCommand : ActionCommand
    {
        public UserMovesCommand()
        {
        }

        [Inject]
        public MatchLogic matchLogic { get; set; }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        public override void Run()
        {
            ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();

            dispatcher.Dispatch("PREDISABLE_MOVE");
            // Only a player on this device moves pieces by hand; the others are simulated or
            // come from the server.
            if (player.IsHuman())
            {
                dispatcher.Dispatch("PREENABLE_MOVE", player);
                dispatcher.Dispatch("START_MOVING", player);
            }
        }

        public override void OnActionReponse(IAction _action)
        {
            MoveAction act = (MoveAction)_action;
            ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();

            dispatcher.Dispatch("STOP_MOVING");

            if (act.IsTimeout())
            {
                dispatcher.Dispatch(StateStore.TURN_ANALYZE, act);
                return;
            }

            Piece piece = IsOnBoard(act.columnFrom, act.rowFrom) ? matchLogic.GetPieceInPosition(act.columnFrom, act.rowFrom) : null;
            if (piece == null || !piece.player.Equals(player) || !matchLogic.MayMovePiece(piece, act.columnTo, act.rowTo))
            {
                MyTimer.Defer(delegate
                {
                    dispatcher.Dispatch(StateStore.USER_MOVES);
                });
                return;
            }

            player.seconds = act.seconds;
            ChessMove move = ApplyMove(piece, act.columnTo, act.rowTo);
            dispatcher.Dispatch(StateStore.USER_SHOW_MOVE, move);
        }

        /// <summary>
        /// Captures (en passant included), castling's rook, promotion to queen and the moves
        /// counter of the 50-move rule, which counts full moves and restarts on a capture or a
        /// pawn move.
        /// </summary>
        private ChessMove ApplyMove(Piece piece, int column, int row)
        {
            Piece food = matchLogic.GetPieceInPosition(column, row);
            // A pawn going diagonally to an empty square takes the pawn beside it en passant.
            if (food == null && piece.IsPawn() && column != piece.column)
            {
                food = matchLogic.GetPieceInPosition(column, piece.row);
            }
            if (food != null)
            {
                matchLogic.eatPiece(food.column, food.row);
                dispatcher.Dispatch("KILL_PIECE", food);
            }

            Piece rook = null;
            if (piece.IsKing() && System.Math.Abs(column - piece.column) == 2)
            {
                rook = matchLogic.GetPieceInPosition(column > piece.column ? 7 : 0, row);
                matchLogic.MovePiece(rook, column > piece.column ? 5 : 3, row);
            }

            bool pawnMove = piece.IsPawn();
            matchLogic.MovePiece(piece, column, row);

            if (piece.IsPawn() && (row == 7 || row == 0))
            {
                piece.type = Piece.QUEEN;
                dispatcher.Dispatch("TO_QUEEN", piece);
            }

            if (food != null || pawnMove)
            {
                matchLogic.moves = 0;
            }
            else if (piece.IsBlack())
            {
                matchLogic.moves++;
            }
            matchLogic.AddOneLastStatus();

            return new ChessMove(piece, rook);
        }

        private bool IsOnBoard(int column, int row)
        {
            return column >= 0 && row >= 0 && column < MatchLogic.MAX_CELLS && row < MatchLogic.MAX_CELLS;
        }

        /// <summary>
        /// The turn may last as long as the player's clock has left.
        /// </summary>
        public override int TurnTime()
        {
            return turnManager.GetTurnPlayer<ChessPlayer>().seconds * 1000;
        }

        public override void SimulateAction()
        {
            dispatcher.Dispatch("SIMULATE_MOVE");
        }

        public override void SimulateNpcAction()
        {
            dispatcher.Dispatch("SIMULATE_MOVE");
        }

        /// <summary>
        /// The pieces stop. Offline the move is forced for the player; online the clock's own
        /// timeout action ends the turn.
        /// </summary>
        public override void TimeoutAction()
        {
            dispatcher.Dispatch("END_TIMEOUT");
            if (matchManager.Match.IsOffline())
            {
                dispatcher.Dispatch("FORCE_MOVE");
            }
        }

        public override bool IsTimeoutAwareAction()
        {
            return true;
        }
    }
}
