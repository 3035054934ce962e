/*
 * Represents one chess piece: its owner, type string, square and the flags the rules depend on.
 * The constructor derives the starting square and type from the piece index and the owner's
 * colour, which it reads through the MatchLogic link. MatchLogic later moves, kills and clones
 * pieces through SetPosition, Kill and Clone.
 */
using UnityEngine;

namespace GameNS
{
    public class Piece
    {
        #region CONSTANTS

        /// <summary>
        /// Values stored in type; the Is... helpers compare against them and MatchLogic.SetStatus
        /// writes them back.
        /// </summary>
        public const string KING = "KING";
        public const string QUEEN = "QUEEN";
        public const string ROOK = "ROOK";
        public const string KNIGHT = "KNIGHT";
        public const string BISHOP = "BISHOP";
        public const string PAWN = "PAWN";

        #endregion

        #region Attributes

        /// <summary>
        /// Position in the owner's piece list: 0-7 are pawns and 8-15 the back rank.
        /// </summary>
        public int pieceIndex;
        public ChessPlayer player;
        public string type = string.Empty;
        public int column;
        public int row;
        public bool dead;
        /// <summary>
        /// Marks a piece built without a player; such a piece keeps the default position and an
        /// empty type.
        /// </summary>
        public bool zombie;
        /// <summary>
        /// Set by MatchLogic.MovePiece after a two-row pawn step and read by the en passant tests.
        /// </summary>
        public bool lastMoveDoubleOpenPawn;
        /// <summary>
        /// Set by every MatchLogic.MovePiece call; used for castling and for the a/k and x/r
        /// letters in MatchLogic.GetStatus.
        /// </summary>
        public bool movedAlready;
        /// <summary>
        /// Needed by IsWhite; null for a piece made with the parameterless constructor.
        /// </summary>
        MatchLogic matchLogic;

        #endregion

        public Piece()
        {

        }

        #region Setup

        /// <summary>
        /// Index 0-7 is a pawn on row 1 (white) or row 6 (black) at column = index; index 8-15 sits
        /// on row 0 or 7 at column = index - 8, with rooks at 8 and 15, knights at 9 and 14,
        /// bishops at 10 and 13, the queen at 11 and the king at 12. Example: black index 12 is the
        /// king at [4][7]. matchLogic.whitePlayerIndex must already be set, since IsWhite decides
        /// the rows.
        /// </summary>
        public Piece(int _pieceIndex, ChessPlayer _player, MatchLogic _matchLogic)
        {
            matchLogic = _matchLogic;
            pieceIndex = _pieceIndex;
            player = _player;

            if (player == null)
            {
                zombie = true;
                return;
            }

            if (IsWhite())
            {
                if (pieceIndex < 8)
                {
                    row = 1;
                    column = pieceIndex;
                }
                else
                {
                    row = 0;
                    column = pieceIndex - 8;
                }
            }
            else
            {
                if (pieceIndex < 8)
                {
                    row = 6;
                    column = pieceIndex;
                }
                else
                {
                    row = 7;
                    column = pieceIndex - 8;
                }
            }

            if (pieceIndex < 8)
            {
                type = Piece.PAWN;
            }
            else if (pieceIndex == 8 || pieceIndex == 15)
            {
                type = Piece.ROOK;
            }
            else if (pieceIndex == 9 || pieceIndex == 14)
            {
                type = Piece.KNIGHT;
            }
            else if (pieceIndex == 10 || pieceIndex == 13)
            {
                type = Piece.BISHOP;
            }
            else if (pieceIndex == 11)
            {
                type = Piece.QUEEN;
            }
            else if (pieceIndex == 12)
            {
                type = Piece.KING;
            }
        }

        /// <summary>
        /// Builds a new Piece with the same position, flags, owner, type and MatchLogic link, so
        /// moving or killing the copy on a simulated board leaves this piece alone.
        /// </summary>
        public Piece Clone()
        {
            Piece clone = new Piece();

            clone.column = column;
            clone.row = row;
            clone.dead = dead;
            clone.lastMoveDoubleOpenPawn = lastMoveDoubleOpenPawn;
            clone.player = player;
            clone.type = type;
            clone.zombie = zombie;

            clone.matchLogic = matchLogic;

            return clone;
        }

        public void SetPosition(int _column, int _row)
        {
            row = _row;
            column = _column;
        }

        #endregion

        #region Utils

        /// <summary>
        /// A piece with no player or no MatchLogic is never white, so IsBlack reports it as black.
        /// </summary>
        public bool IsWhite()
        {
            if (player == null) return false;
            if (matchLogic == null) return false;

            return player.playerIndex == matchLogic.whitePlayerIndex;
        }

        public bool IsBlack()
        {
            return !IsWhite();
        }

        public bool IsPawn()
        {
            return type == PAWN;
        }

        public bool IsBishop()
        {
            return type == BISHOP;
        }

        public bool IsKing()
        {
            return type == KING;
        }

        public bool IsKnight()
        {
            return type == KNIGHT;
        }

        public bool IsQueen()
        {
            return type == QUEEN;
        }

        public bool IsRook()
        {
            return type == ROOK;
        }

        /// <summary>
        /// Column and row -1 put the piece off the board; MayMovePiece refuses dead pieces before
        /// using those coordinates.
        /// </summary>
        public void Kill()
        {
            SetPosition(-1, -1);
            dead = true;
        }

        public override string ToString()
        {
            return type + ": " + column + "-" + row + "-" + pieceIndex + "-" + player.Username + " " + IsWhite();
        }

        #endregion
    }
}
