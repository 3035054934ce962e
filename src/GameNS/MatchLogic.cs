/*
 * Holds the 8x8 chess board as Piece references indexed [column][row] and applies the rules to it.
 * MayMovePiece is the central legality test: it checks each piece type's geometry on a board array
 * and, unless told to skip it, simulates the move on a cloned board and asks IsPlayerInCheck
 * whether the mover's own king would be attacked. IsPlayerInCheck in turn calls MayMovePiece for
 * every opposing piece with that simulation switched off, which stops the recursion.
 * GetAvailableDestinations, IsDraw, Winner and CPUMove all build on that test, while GetStatus,
 * SetStatus and GetOneLastStatus turn the board into strings for saving, restoring and repetition
 * tracking. MovePiece and eatPiece update both the board array and the piece's own column and row,
 * which must stay in agreement.
 */
using System;
using System.Collections.Generic;
using CoreNS;

namespace GameNS
{
  public class MatchLogic
  {
    #region CONSTANTS

    /// <summary>
    /// Reason codes returned by IsDraw; an empty string from IsDraw means no draw.
    /// </summary>
    public const string DRAW_BLOCKADE = "DRAW_BLOCKADE";
    public const string DRAW_3POSITIONS = "DRAW_3POSITIONS";
    public const string DRAW_50MOVES = "DRAW_50MOVES";
    public const string DRAW_NOPIECES = "DRAW_NOPIECES";

    public const int MAX_CELLS = 8;
    /// <summary>
    /// IsDraw reports DRAW_50MOVES as soon as moves reaches this value (moves &gt;= 50).
    /// </summary>
    public const int MAX_MOVES = 50;

    #endregion

    [Inject]
    public IPlayerManager playerManager { get; set; }
    [Inject]
    public ITurnManager turnManager { get; set; }
    [Inject]
    public PieceController pieceController { get; set; }

    #region Attribute

    /// <summary>
    /// Player index that plays white; Piece.IsWhite compares against it, so it fixes pawn direction
    /// and home rows for the whole board.
    /// </summary>
    public int whitePlayerIndex;
    /// <summary>
    /// Compared with MAX_MOVES in IsDraw and copied into MatchStatus by SnapStatus; no method here
    /// changes it.
    /// </summary>
    public int moves;
    /// <summary>
    /// Repetition history, one GetOneLastStatus string per AddOneLastStatus call; IsDraw compares
    /// its last entry with every earlier one.
    /// </summary>
    public List<string> lastStatus = new List<string>();

    /// <summary>
    /// The live board, status[column][row], with null for an empty square; every legality check
    /// defaults to this array when no other is passed.
    /// </summary>
    Piece[][] status = new Piece[MAX_CELLS][];
    public bool auxMatchFinished;

    #endregion

    /// <summary>
    /// Allocates the eight columns with every square empty, so pieces reach the board only through
    /// SetPieceInPosition, either directly or via SetStatus and MovePiece.
    /// </summary>
    public MatchLogic()
    {
      for (int i = 0; i < MAX_CELLS; i++)
      {
        status[i] = new Piece[MAX_CELLS];
        for (int j = 0; j < MAX_CELLS; j++)
        {
          status[i][j] = null;
        }
      }
    }

    /// <summary>
    /// Serialises the board into 64 strings in column-major order: entry i*8+j is square [i][j], so
    /// entry 9 is column 1, row 1. An empty square gives an empty string and an occupied one gives
    /// "playerIndex-letter-pieceIndex", e.g. "0-k-12" for player 0's unmoved king at index 12. The
    /// letters keep what SetStatus needs for castling and en passant: a/k for a moved/unmoved king,
    /// x/r for a moved/unmoved rook, d/p for a pawn with/without the double-step flag, plus b, c
    /// and q.
    /// </summary>
    public List<string> GetStatus()
    {
      List<string> stringStatus = new List<string>();
      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        { 
          Piece piece = status[i][j];

          if (piece == null)
          { 
            stringStatus.Add(string.Empty);
          }
          else
          {
            string type = string.Empty;

            if (piece.IsBishop())
            {
              type = "b";
            }
            else if (piece.IsKing())
            {
              if (piece.movedAlready)
                type = "a";
              else
                type = "k";
            }
            else if (piece.IsKnight())
            {
              type = "c";
            }
            else if (piece.IsPawn())
            {
              if(piece.lastMoveDoubleOpenPawn)
                type = "d";
              else
                type = "p";
            }
            else if (piece.IsQueen())
            {
              type = "q";
            }
            else if (piece.IsRook())
            {
              if(piece.movedAlready)
                type = "x";
              else
                type = "r";
            }

            // A piece whose type matches none of the tests still gets an entry, with an empty
            // letter that SetStatus matches against no branch.
            stringStatus.Add(piece.player.playerIndex + "-" + type + "-" + piece.pieceIndex);
          }
        }
      }
      return stringStatus;
    }

    /// <summary>
    /// Builds one fingerprint string for repetition checks, scanning squares in the same
    /// column-major order: "-" for an empty square, otherwise the player index followed by a
    /// letter, e.g. "0p". Kings and rooks drop their moved/unmoved distinction here, but pawns keep
    /// d versus p, so a position differs from an otherwise identical one while a double-step flag
    /// is set.
    /// </summary>
    public string GetOneLastStatus()
    {
      string stringStatus = string.Empty;
      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        { 
          Piece piece = status[i][j];

          if (piece == null)
          { 
            stringStatus += "-";
          }
          else
          {
            string type = string.Empty;

            if (piece.IsBishop())
            {
              type = "b";
            }
            else if (piece.IsKing())
            {
                type = "k";
            }
            else if (piece.IsKnight())
            {
              type = "c";
            }
            else if (piece.IsPawn())
            {
              if(piece.lastMoveDoubleOpenPawn)
                type = "d";
              else
                type = "p";
            }
            else if (piece.IsQueen())
            {
              type = "q";
            }
            else if (piece.IsRook())
            {
                type = "r";
            }

            stringStatus += piece.player.playerIndex + type;
          }
        }
      }
      return stringStatus;
    }

    /// <summary>
    /// Restores the board from a GetStatus list. Every piece of every player is first marked dead;
    /// each square is then either cleared or given the listed piece, which is revived, given its
    /// type and flags, and placed at [i][j] both in the array and in its own fields. Any piece
    /// absent from the list therefore stays dead, with its column and row left as they were. The
    /// list needs at least 64 entries in GetStatus order, and a malformed entry makes int.Parse or
    /// the indexing throw. Pieces restored as queens are returned in a list while the board still
    /// holds them.
    /// </summary>
    public List<Piece> SetStatus(List<string> list)
    {
      List<Piece> piecesToKill = new List<Piece>();
            
      for (int p = 0; p < playerManager.CountPlayers (); p++) {
        ChessPlayer player = playerManager.GetPlayer<ChessPlayer> (p);
        for (int i = 0; i < player.pieces.Count; i++)
        {
          Piece piece = player.pieces [i];
          piece.dead = true;
        }
      }


      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        {
          // Same column-major index as GetStatus, so square [2][5] reads entry 21.
          int index = (i * MAX_CELLS) + j;
          string stringPiece = list[index];

          // Only an exactly empty string means an empty square; any other text is split on '-'
          // into player index, letter and piece index.
          if (stringPiece == string.Empty)
          {
            SetPieceInPosition(null, i, j);
          }
          else
          {
            string[] split = stringPiece.Split(new char[]{'-'});
            int playerIndex = int.Parse(split[0]);
            string pieceType = split[1];
            int pieceIndex = int.Parse(split[2]);

            ChessPlayer player = playerManager.GetPlayer<ChessPlayer>(playerIndex);
            // Looks up the existing Piece object by its index in the player's list, so the same
            // piece objects are reused rather than created.
            Piece piece = player.pieces [pieceIndex];

            // The tests are independent ifs; an unknown letter matches none of them, leaving the
            // piece's previous type while still placing it on the board.
            if (pieceType == "b")
            {
              piece.type = Piece.BISHOP;
            }
            if (pieceType == "k")
            {
              piece.type = Piece.KING;
              piece.movedAlready = false;
            }
            if (pieceType == "a")
            {
              piece.type = Piece.KING;
              piece.movedAlready = true;
            }
            if (pieceType == "c")
            {
              piece.type = Piece.KNIGHT;
            }
            if (pieceType == "p")
            {
              piece.type = Piece.PAWN;
            }
            if (pieceType == "d")
            {
              // d sets the double-step flag that MayMovePiece reads for en passant.
              piece.type = Piece.PAWN;
              piece.lastMoveDoubleOpenPawn = true;
            }
            if (pieceType == "q")
            {
              piece.type = Piece.QUEEN;
              piecesToKill.Add(piece);
            }
            if (pieceType == "r")
            {
              piece.type = Piece.ROOK;
              piece.movedAlready = false;
            }
            if (pieceType == "x")
            {
              piece.type = Piece.ROOK;
              piece.movedAlready = true;
            }

            piece.dead = false;
            SetPieceInPosition(piece, i, j); // ficar no lugar certo
            piece.SetPosition(i, j);
          }
        }
      }
      return piecesToKill;
    }


    /// <summary>
    /// Appends the current fingerprint; IsDraw's repetition test only sees positions recorded
    /// through this call or SetLastStatus.
    /// </summary>
    public void AddOneLastStatus()
    {
      lastStatus.Add(GetOneLastStatus());
    }

    /// <summary>
    /// Keeps the given list object itself, not a copy, so later AddOneLastStatus calls append to
    /// the caller's list.
    /// </summary>
    public void SetLastStatus(List<string> list)
    {
      lastStatus = list;
    }



    #region May move

    /// <summary>
    /// True when the piece has at least one legal destination: it tries all 64 squares with the
    /// full test, including the own-king check, and stops at the first success.
    /// </summary>
    public bool MayMovePiece(Piece piece)
    {
      for (int i = 0; i <= 7; i++)
      {
        for (int j = 0; j <= 7; j++)
        {
          if (MayMovePiece(piece, i, j))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Passes the Destination's column and row to the full test, with the own-king check on.
    /// </summary>
    public bool MayMovePiece(Piece piece, Destination destination)
    {
      return MayMovePiece(piece, destination.column, destination.row);
    }

    /// <summary>
    /// Legality test for moving piece to [column][row] on _status, or on the live board when
    /// _status is null. The early returns reject dead pieces, off-board targets and the piece's own
    /// square, so no branch below indexes outside 0..7 for the target. Each type branch checks
    /// geometry and blockers on _status; a matching move returns true at once when ignoreOwnChecks
    /// is set, and otherwise only if AmICreatingCheckAfterMove finds the mover's king safe. A move
    /// that matches no branch falls through to false.
    /// </summary>
    public bool MayMovePiece(Piece piece, int column, int row, bool ignoreOwnChecks = false, Piece[][] _status = null)
    {
      if (_status == null) _status = status;
      if (piece.dead) return false;
      if (column < 0 || row < 0 || column > 7 || row > 7) return false;
      if (piece.column == column && piece.row == row) return false;
			
      // The occupant of the target square, null when empty.
      Piece food = _status[column][row];

      //Ok, first possible movements for Pawn
      if (piece.IsPawn())
      {
        // White pawns move towards higher rows and black ones towards lower rows; whiteness comes
        // from whitePlayerIndex.
        if (piece.IsWhite())
        {
          // Single step: the square straight ahead must be empty, e.g. a white pawn at [3][1] may
          // go to [3][2] only if that square is null.
          if (piece.row < 7 && _status[piece.column][piece.row + 1] == null && row - piece.row == 1 && column == piece.column)
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
          else if (piece.row < 6 && _status[piece.column][piece.row + 1] == null && _status[piece.column][piece.row + 2] == null && row - piece.row == 2 && piece.row == 1 && column == piece.column)
          {
            // Double step, only from row 1: both the passed-over square and the target must be
            // empty, e.g. [4][1] to [4][3] needs [4][2] and [4][3] clear.
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
          else if (piece.row < 7 && row - piece.row == 1 && System.Math.Abs(column - piece.column) == 1)
          {
            // A diagonal capture needs a piece of another player on the target.
            if (food != null && !food.player.Equals(piece.player))
            {
              return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
            }
            else if (food == null && piece.row == 4 && _status[column][piece.row] != null &&
                   _status[column][piece.row].IsPawn() && _status[column][piece.row].lastMoveDoubleOpenPawn)
            {
              // En passant: the target is empty, the white pawn stands on row 4, and the square
              // beside it in the target column holds a pawn with the double-step flag, e.g. white
              // at [2][4] may go to [3][5] past a flagged pawn on [3][4].
              return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
            }
          }
        }
        else
        {
          // Black mirror: single step to row-1, double step only from row 6, diagonal capture one
          // row down, en passant from row 3.
          if (piece.row > 0 && _status[piece.column][piece.row - 1] == null && row - piece.row == -1 && column == piece.column)
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
          else if (piece.row > 1 && _status[piece.column][piece.row - 1] == null && _status[piece.column][piece.row - 2] == null && row - piece.row == -2 && piece.row == 6 && column == piece.column)
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
          else if (piece.row > 0 && row - piece.row == -1 && System.Math.Abs(column - piece.column) == 1)
          {
            if (food != null && !food.player.Equals(piece.player))
            {
              return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
            }
            else if (food == null && piece.row == 3 && _status[column][piece.row] != null &&
                   _status[column][piece.row].IsPawn() && _status[column][piece.row].lastMoveDoubleOpenPawn)
            {
              return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
            }
          }
        }
      }

      // Diagonal movement, shared by bishop and queen: the target must be as far across as it is
      // up or down.
      if (piece.IsBishop() || piece.IsQueen())
      {
        int distanceHorizontally = System.Math.Abs(piece.column - column);
        int distanceVertically = System.Math.Abs(piece.row - row);
        int distance = distanceHorizontally;
        if (distanceHorizontally == distanceVertically)
        {
          // onX and onY are the step signs. Example: from [2][0] to [5][3] the distance is 3 and
          // both signs are +1, so [3][1] and [4][2] must be empty and [5][3] must be empty or hold
          // an opposing piece.
          int onX, onY;
          if (piece.row > row)
          {
            onY = -1;
          }
          else
          {
            onY = 1;
          }
          if (piece.column > column)
          {
            onX = -1;
          }
          else
          {
            onX = 1;
          }
          for (int i = 1; i <= distance; i++)
          {
            Piece otherPiece = _status[piece.column + (onX * i)][piece.row + (onY * i)];
            // The walk stops at the first occupied intermediate square, or at the target whether
            // it succeeds there or not.
            if (i == distance)
            {
              if (otherPiece == null || !otherPiece.player.Equals(piece.player))
              {
                return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
              }
              break;
            }
            else if (otherPiece != null)
            {
              break;
            }
          }
        }
      }

      // Straight-line movement for rook and queen. The signed distances pick one of four
      // directions; since the same-square case returned earlier, exactly one branch runs for a
      // move along a line, and each walks square by square like the diagonal loop.
      if (piece.IsRook() || piece.IsQueen())
      {
        int distanceHorizontally = column - piece.column;
        int distanceVertically = row - piece.row;
        if (distanceHorizontally == 0 || distanceVertically == 0)
        {
          if (distanceHorizontally > 0)
          {
            for (int i = 1; i <= distanceHorizontally; i++)
            {
              Piece otherPiece = _status[piece.column + (1 * i)][piece.row];
              if (i == distanceHorizontally)
              {
                if (otherPiece == null || !otherPiece.player.Equals(piece.player))
                {
                  return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
                }
                break;
              }
              else if (otherPiece != null)
              {
                break;
              }
            }
          }
          else if (distanceHorizontally < 0)
          {
            // Negative direction: i counts down from -1 to the signed distance, so a rook moving
            // from [5][0] to [2][0] checks [4][0], [3][0] and then the target [2][0].
            for (int i = -1; i >= distanceHorizontally; i--)
            {
              Piece otherPiece = _status[piece.column + (1 * i)][piece.row];
              if (i == distanceHorizontally)
              {
                if (otherPiece == null || !otherPiece.player.Equals(piece.player))
                {
                  return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
                }
                break;
              }
              else if (otherPiece != null)
              {
                break;
              }
            }
          }
          else if (distanceVertically > 0)
          {
            for (int i = 1; i <= distanceVertically; i++)
            {
              Piece otherPiece = _status[piece.column][piece.row + (1 * i)];
              if (i == distanceVertically)
              {
                if (otherPiece == null || !otherPiece.player.Equals(piece.player))
                {
                  return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
                }
                break;
              }
              else if (otherPiece != null)
              {
                break;
              }
            }
          }
          else if (distanceVertically < 0)
          {
            for (int i = -1; i >= distanceVertically; i--)
            {
              Piece otherPiece = _status[piece.column][piece.row + (1 * i)];
              if (i == distanceVertically)
              {
                if (otherPiece == null || !otherPiece.player.Equals(piece.player))
                {
                  return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
                }
                break;
              }
              else if (otherPiece != null)
              {
                break;
              }
            }
          }
        }
      }

      // King: any adjacent square not holding an own piece; castling is handled by the two
      // branches below.
      if (piece.IsKing())
      {
        if (System.Math.Abs(piece.column - column) <= 1 && System.Math.Abs(piece.row - row) <= 1)
        {
          Piece otherPiece = _status[column][row];
          if (otherPiece == null || !otherPiece.player.Equals(piece.player))
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
        }
        else if (piece.row == row && piece.column == 4 && !piece.movedAlready && column == 6 && !IsPlayerInCheck(piece.player, _status))
        {
          // Kingside castling: the king must be unmoved on column 4, move to column 6 on its own
          // row and not be in check now; the rook at column 7 must be unmoved and columns 5 and 6
          // empty.
          Piece rook = _status[7][row];
          if (rook != null && !rook.movedAlready && rook.IsRook() && _status[6][row] == null && _status[5][row] == null)
          {
            // The king must also be safe both on its target and on column 5, the square it passes;
            // ?: binds looser than &&, so with ignoreOwnChecks false both tests must pass.
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row) && !AmICreatingCheckAfterMove(piece, column - 1, row);
          }
        }
        else if (piece.row == row && piece.column == 4 && !piece.movedAlready && column == 2 && !IsPlayerInCheck(piece.player, _status))
        {
          // Queenside castling: rook on column 0 unmoved, columns 1 to 3 empty, and the king safe
          // on column 2 and on column 3.
          Piece rook = _status[0][row];
          if (rook != null && !rook.movedAlready && rook.IsRook() && _status[3][row] == null && _status[2][row] == null && _status[1][row] == null)
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row) && !AmICreatingCheckAfterMove(piece, column + 1, row);
          }
        }
      }

      // Knight: one of the eight L-shaped jumps; the squares in between are not examined.
      if (piece.IsKnight())
      {
        if ((System.Math.Abs(piece.column - column) == 1 && System.Math.Abs(piece.row - row) == 2) ||
           (System.Math.Abs(piece.column - column) == 2 && System.Math.Abs(piece.row - row) == 1))
        {
          Piece otherPiece = _status[column][row];
          if (otherPiece == null || !otherPiece.player.Equals(piece.player))
          {
            return ignoreOwnChecks ? true : !AmICreatingCheckAfterMove(piece, column, row);
          }
        }
      }
      return false;
    }
    /// <summary>
    /// Returns whether the move would leave the mover's own king attacked. It clones the live board
    /// rather than any _status passed to MayMovePiece, kills whatever clone stands on the target,
    /// moves the mover's clone and runs IsPlayerInCheck on the copy, so the real pieces and array
    /// are never touched. A target holding a king short-circuits to false, so such a capture is
    /// never rejected by this test.
    /// </summary>
    private bool AmICreatingCheckAfterMove(Piece piece, int column, int row)
    {
      Piece foodPiece = status[column][row];
      if (foodPiece != null && foodPiece.IsKing())
      {
        return false;
      }
      else
      {
        Piece[][] newStatus = CloneStatus();
        if (newStatus[column][row] != null)
        {
          newStatus[column][row].Kill();
        }
        // The mover's clone is looked up at piece's current square, so piece.column and piece.row
        // must match the board; SetPosition runs first so a moved king clone carries the
        // coordinates IsPlayerInCheck reads.
        newStatus[piece.column][piece.row].SetPosition(column, row);
        newStatus[column][row] = newStatus[piece.column][piece.row];
        newStatus[piece.column][piece.row] = null;
        return IsPlayerInCheck(piece.player, newStatus);
      }
    }
    private void TraceStatus(Piece[][] _status)
    {
      string lineStr = string.Empty;
      for (int i = 0; i <= 7; i++)
      {
        for (int j = 0; j <= 7; j++)
        {
          Piece piece = _status[i][j];
          if (piece == null)
          {
            lineStr = lineStr + "-";
          }
          else
          {
            lineStr = lineStr + piece.type.Substring(0, 1);
          }
        }
        lineStr = lineStr + "\n";
      }
    }
    #endregion
    /// <summary>
    /// Finds the player's king on the given board, then asks whether any opposing piece may move
    /// onto its square with ignoreOwnChecks set, which keeps MayMovePiece from simulating again and
    /// recursing. The player needs a king on that board, because MayEat reads the king's column and
    /// row. Pieces are matched to players with Equals.
    /// </summary>
    public bool IsPlayerInCheck(ChessPlayer player, Piece[][] _status = null)
    {
      if (_status == null) _status = status;

      Piece king = null;
      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        {
          Piece piece = _status[i][j];
          if (piece != null && piece.IsKing() && piece.player.Equals(player))
          {
            king = piece;
            break;
          }
        }
      }

      //check
      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        {
          Piece piece = _status[i][j];
          if (piece != null && !piece.player.Equals(player) && MayEat(piece, king, true, _status))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Copies the live board square by square with Piece.Clone, so the copy holds new Piece objects
    /// that share only the player and MatchLogic references.
    /// </summary>
    private Piece[][] CloneStatus()
    {

      Piece[][] newStatus = new Piece[MAX_CELLS][];

      for (int i = 0; i < MAX_CELLS; i++)
      {
        newStatus[i] = new Piece[MAX_CELLS];
        for (int j = 0; j < MAX_CELLS; j++)
        {
          if (status[i][j] == null)
          {
            newStatus[i][j] = null;
          }
          else
          {
            newStatus[i][j] = status[i][j].Clone();
          }
        }
      }

      return newStatus;
    }


    /// <summary>
    /// Tests whether piece can move onto food's square, taken from food's own column and row rather
    /// than from a board search.
    /// </summary>
    public bool MayEat(Piece piece, Piece food, bool ignoreOwnChecks, Piece[][] _status = null)
    {
      if (_status == null) _status = status;
      return MayMovePiece(piece, food.column, food.row, ignoreOwnChecks, _status);
    }

    private int PiecePlayerInPosition(int column, int row)
    {
      if (column < 0 || row < 0 || column > 7 || row > 7)
      {
        return -1;
      }

      Piece piece = status[column][row];

      if (piece == null)
      {
        return -1;
      }

      return piece.player.playerIndex;
    }

    /// <summary>
    /// No bounds check: coordinates outside 0..7 throw IndexOutOfRangeException.
    /// </summary>
    public Piece GetPieceInPosition(int column, int row)
    {
      return status[column][row];
    }

    /// <summary>
    /// Changes only the array; the piece's own column and row stay as they were, which is why
    /// MovePiece also calls SetPosition.
    /// </summary>
    public void SetPieceInPosition(Piece piece, int column, int row)
    {
      status[column][row] = piece;
    }

    /// <summary>
    /// Places the piece at the coordinates it already stores.
    /// </summary>
    public void SetPieceInPosition(Piece piece)
    {
      SetPieceInPosition(piece, piece.column, piece.row);
    }

    /// <summary>
    /// Finds the square by reference and returns {column, row}, or null when the piece is not on
    /// the board.
    /// </summary>
    public int[] getPiecePositions(Piece piece)
    {
      for (int i = 0; i < MAX_CELLS; i++)
      {
        for (int j = 0; j < MAX_CELLS; j++)
        {
          if (status[i][j] == piece)
          {
            return new int[] { i, j };
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Moves a piece on the live board without checking legality and without capturing: an occupant
    /// of the target is overwritten in the array but not killed, which is eatPiece's job. The old
    /// square comes from a board search, so the piece must be on the board, or oldPosition is null
    /// and the indexing throws.
    /// </summary>
    public void MovePiece(Piece piece, int column, int row)
    {
      int[] oldPosition = getPiecePositions(piece);

      // Order matters: the pieceController call runs before this move's double-step flag is set,
      // and the two-row test reads piece.row before SetPosition changes it. Example: a pawn going
      // from row 1 to row 3 gives |3-1| = 2 and is flagged.
      pieceController.RestartLastMoveDoubleOpenPawn();
      if (piece.IsPawn() && System.Math.Abs(row - piece.row) == 2)
      {
        piece.lastMoveDoubleOpenPawn = true;
      }

      SetPieceInPosition(null, oldPosition[0], oldPosition[1]);
      SetPieceInPosition(piece, column, row);
      piece.SetPosition(column, row);
      // Set for every piece type; the king and rook values feed the castling tests and the
      // GetStatus letters.
      piece.movedAlready = true; // para o rei e castro
    }

    /// <summary>
    /// Kills the piece on a square (dead, position -1,-1), clears the square and returns that
    /// piece; an empty square throws at Kill.
    /// </summary>
    public Piece eatPiece(int column, int row)
    {
      Piece food = GetPieceInPosition(column, row);
      food.Kill();
      SetPieceInPosition(null, column, row);
      return food;
    }

    /// <summary>
    /// Lists the legal target squares as {column, row} pairs. It proposes candidates per type and
    /// keeps those the full MayMovePiece test accepts, so the own-king check applies. Off-board
    /// candidates and the piece's own square are rejected there, which lets the sliding loops run i
    /// from -7 to 7 without bounds checks.
    /// </summary>
    public List<int[]> GetAvailableDestinations(Piece piece)
    {
      List<int[]> destinations = new List<int[]>();

        //Ok, first possible movements For Pawn Only ...
        if (piece.IsPawn())
        {
          if (piece.IsWhite())
          {
            // Four pawn candidates; MayMovePiece decides which of step, double step, captures or
            // en passant are legal.
            CheckToAddDestination(ref destinations, piece, piece.column, piece.row + 1);
            CheckToAddDestination(ref destinations, piece, piece.column, piece.row + 2);
            CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row + 1);
            CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row + 1);
          }
          else
          {
            CheckToAddDestination(ref destinations, piece, piece.column, piece.row - 1);
            CheckToAddDestination(ref destinations, piece, piece.column, piece.row - 2);
            CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row - 1);
            CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row - 1);
          }
        }

        if (piece.IsBishop() || piece.IsQueen())
        {
          // Example: a bishop at [2][0] is offered [2+i][0+i] and [2+i][0-i] for i = -7..7, most
          // of them off the board.
          for (int i = 1 - MAX_CELLS; i <= MAX_CELLS - 1; i++)
          {
            CheckToAddDestination(ref destinations, piece, piece.column + (i), piece.row + (i));
            CheckToAddDestination(ref destinations, piece, piece.column + (i), piece.row - (i));
          }
        }

        if (piece.IsRook() || piece.IsQueen())
        {
          for (int i = 1 - MAX_CELLS; i <= MAX_CELLS - 1; i++)
          {
            CheckToAddDestination(ref destinations, piece, piece.column + (i), piece.row);
            CheckToAddDestination(ref destinations, piece, piece.column, piece.row + (i));
          }
        }

        if (piece.IsKing())
        {
          CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row + 1);
          CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row);
          CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row - 1);
          CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row + 1);
          CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row);
          CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row - 1);
          CheckToAddDestination(ref destinations, piece, piece.column, piece.row + 1);
          CheckToAddDestination(ref destinations, piece, piece.column, piece.row - 1);
				
				// The squares two columns to either side are the castling candidates.
				CheckToAddDestination(ref destinations, piece, piece.column - 2, piece.row);
				CheckToAddDestination(ref destinations, piece, piece.column + 2, piece.row);					
        }
        if (piece.IsKnight())
        {
          CheckToAddDestination(ref destinations, piece, piece.column + 2, piece.row + 1);
          CheckToAddDestination(ref destinations, piece, piece.column + 2, piece.row - 1);
          CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row - 2);
          CheckToAddDestination(ref destinations, piece, piece.column + 1, piece.row + 2);
          CheckToAddDestination(ref destinations, piece, piece.column - 2, piece.row + 1);
          CheckToAddDestination(ref destinations, piece, piece.column - 2, piece.row - 1);
          CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row + 2);
          CheckToAddDestination(ref destinations, piece, piece.column - 1, piece.row - 2);
        }

      return destinations;
    }

    /// <summary>
    /// Adds [column][row] when the full legality test, own-king check included, passes.
    /// </summary>
    private void CheckToAddDestination(ref List<int[]> destinations, Piece piece, int column, int row)
    {
      if (MayMovePiece(piece, column, row))
      {
        destinations.Add(new int[] { column, row });
      }
    }

    /// <summary>
    /// Returns a draw reason or an empty string. The tests run in order and the first match wins:
    /// move limit, threefold repetition, too little material, then no legal move for the side to
    /// move. Once the move limit is not reached, lastStatus must hold at least one entry, since its
    /// last entry is read unconditionally.
    /// </summary>
    public string IsDraw()
    {
      if (moves >= MAX_MOVES)
        return DRAW_50MOVES;

      int sameRepeated = 0;
      string last = lastStatus[lastStatus.Count - 1];
		string all = string.Empty;
      for (int i = 0; i < lastStatus.Count - 1; i++)
      {
        if (last.Equals(lastStatus[i]))
        {
          sameRepeated++;
			all += i + " ::: " + lastStatus[i] + " || ";
        }
      }
      // Two earlier matches plus the last entry make three occurrences; the match details are
      // written to Log.Trace before returning.
      if (sameRepeated == 2)
      {
			Log.Trace ("last: " + last);
			Log.Trace ("tt: " + all);
        return DRAW_3POSITIONS;
      }

      // Material per side, indexed by player index 0 and 1: queen, rook and pawn count 10, bishop
      // and knight 3, king nothing.
      List<int> points = new List<int> { 0, 0 };
      for (int p = 0; p < playerManager.CountPlayers(); p++)
      {
        ChessPlayer player = playerManager.GetPlayer<ChessPlayer> (p);
        for (int i = 0; i < player.pieces.Count; i++)
        {
          Piece piece = player.pieces [i];
          if (!piece.dead)
          {
            if (piece.IsKing())
            {
              continue;
            }
            else if (piece.IsQueen())
            {
              points[p] += 10;
            }
            else if (piece.IsBishop())
            {
              points[p] += 3;
            }
            else if (piece.IsKnight())
            {
              points[p] += 3;
            }
            else if (piece.IsRook())
            {
              points[p] += 10;
            }
            else if (piece.IsPawn())
            {
              points[p] += 10;
            }
          }
        }
      }
      // A draw only when both sides are under 6. Example: king and bishop (3) against king and
      // knight (3) is a draw, while king and two knights (6) is not.
      if (points[0] < 6 && points[1] < 6)
        return DRAW_NOPIECES;

      // Blockade: the player whose turn it is has no live piece with a legal move. Check is not
      // consulted, so a side with no moves reaches DRAW_BLOCKADE whether or not it is in check;
      // Winner is the method that looks at check.
      ChessPlayer currentPlayer = turnManager.GetTurnPlayer<ChessPlayer>();
      for (int i = 0; i < currentPlayer.pieces.Count; i++)
      {
        Piece piece = currentPlayer.pieces[i];
        if (!piece.dead)
        {
          if (MayMovePiece(piece))
          {
            return string.Empty;
          }
        }
      }
      return DRAW_BLOCKADE;
    }

    /// <summary>
    /// Returns the opponent of the side to move when that side is in check and no live piece of it
    /// can move, otherwise null.
    /// </summary>
    public ChessPlayer Winner()
    {
      int winner = GetWinner(GetCurrent_Status());
      if (winner == -1)
      {
        return null;
      }
      return playerManager.GetPlayer<ChessPlayer>(winner);
    }

    /// <summary>
    /// Grid of owner player indices per square, -1 for an empty square.
    /// </summary>
    private int[][] GetCurrent_Status()
    {
      int[][] current_status = new int[MAX_CELLS][];
      for (int i = 0; i < MAX_CELLS; i++)
      {
        current_status[i] = new int[MAX_CELLS];
        for (int j = 0; j < MAX_CELLS; j++)
        {
          if (status[i][j] == null)
          {
            current_status[i][j] = -1;
          }
          else
          {
            current_status[i][j] = status[i][j].player.playerIndex;
          }
        }
      }
      return current_status;
    }

    /// <summary>
    /// Returns the opponent's index when the turn player is in check and none of its live pieces
    /// has a legal move, else -1.
    /// </summary>
    private int GetWinner(int[][] s)
    {
      ChessPlayer player = turnManager.GetTurnPlayer<ChessPlayer>();
      bool pieceCanMove = false;

      if (IsPlayerInCheck(player, null))
      {
        for (int i = 0; i < player.pieces.Count; i++)
        {
          Piece piece = player.pieces [i];
          if (!piece.dead && MayMovePiece(piece))
          {
            return -1;
          }
        }
        return OpponentId(player.playerIndex);
      }
      return -1;
    }

    /// <summary>
    /// Works with two players at indices 0 and 1: (0+1)%2 = 1 and (1+1)%2 = 0. The default -1 uses
    /// the turn player.
    /// </summary>
    private int OpponentId(int playerId = -1)
    {
      if (playerId == -1)
      {
        playerId = turnManager.GetTurnPlayer<ChessPlayer>().playerIndex;
      }
      return (playerId + 1) % 2;
    }

    /// <summary>
    /// Encodes the live board as 64 signed bytes and passes it, with the side and callback, to the
    /// cgEngine component found on a scene object by name. The side comes from the player's first
    /// piece.
    /// </summary>
    public void CPUMove(ChessPlayer player, Action<cgSimpleMove> callback)
    {
      bool cpuisWhite = player.pieces[0].IsWhite();

      System.Collections.Generic.List<sbyte> sbytes = new System.Collections.Generic.List<sbyte>();
      // Row 7 first, columns 0 to 7 within each row, so the first value is square [0][7] and the
      // last is [7][0].
      for (int row = 7; row >= 0; row--)
      {
        for (int col = 0; col < MAX_CELLS; col++)
        {
          sbyte abyte = 0;
          if (status[col][row]!=null)
          {
            Piece p = status[col][row];
            // Codes: 1 pawn, 2 rook, 3 knight, 4 bishop, 5 queen, 6 king, 0 empty; pieces for
            // which IsBlack is true are negated, so a black queen is -5.
            if (p.IsPawn())
              abyte = 1;
            else if (p.IsRook())
              abyte = 2; 
            else if (p.IsKnight())
              abyte = 3; 
            else if (p.IsBishop())
              abyte = 4; 
            else if (p.IsQueen())
              abyte = 5; 
            else if (p.IsKing())
              abyte = 6; 
              
            if (p.IsBlack())
              abyte = (sbyte)-abyte;
          }
          sbytes.Add(abyte);
        }
      }

      cgBoard curboard = new cgBoard (sbytes);
      
      cgEngine engine = UnityEngine.GameObject.Find ("CG Engine").GetComponent<cgEngine> ();
      engine.MakeMove (curboard, cpuisWhite, callback);
    }
  }
}
