// Stands in for the cgEngine asset's cgBoard: the 64 squares MatchLogic.CPUMove sends to the engine.
using System.Collections.Generic;

/// <summary>
/// Square 0 is column 0 of row 7 (black's back rank); squares run along a row, then down to row 0, so
/// column = index % 8 and row = 7 - index / 8. Codes: pawn 1, rook 2, knight 3, bishop 4, queen 5, king 6,
/// positive for white and negative for black, 0 for an empty square.
/// </summary>
public class cgBoard
{
    internal readonly sbyte[] squares;

    public cgBoard(List<sbyte> squares)
    {
        this.squares = squares.ToArray();
    }
}
