// Stands in for the cgEngine chess AI asset: a small negamax alpha-beta engine over the board MatchLogic.CPUMove sends.
using System;

/// <summary>
/// Picks a move for the side to move on a cgBoard (see cgBoard for the square numbering and piece codes) and
/// hands it to the callback before MakeMove returns. The board carries no moved flags and no double-step
/// marker, so castling and en passant are never generated; a pawn reaching the last row becomes a queen.
/// With no legal move (mate or stalemate) the callback is not called.
/// </summary>
public class cgEngine : UnityEngine.MonoBehaviour
{
    public int SearchDepthWeak { get; set; } = 2;
    public int SearchDepthStrong { get; set; } = 3;
    public int SearchDepthEndGame { get; set; } = 3;

    const int MaxPly = 64;
    const int Mate = 100000;
    const int Infinity = Mate + 1;

    // Indexed by piece code: pawn 1, rook 2, knight 3, bishop 4, queen 5, king 6.
    static readonly int[] Worth = { 0, 100, 500, 320, 330, 900, 0 };
    // Column and row-from-the-top steps, in pairs.
    static readonly int[] Straight = { 1, 0, -1, 0, 0, 1, 0, -1 };
    static readonly int[] Diagonal = { 1, 1, 1, -1, -1, 1, -1, -1 };
    static readonly int[] Jumps = { 1, 2, 2, 1, 2, -1, 1, -2, -1, -2, -2, -1, -2, 1, -1, 2 };
    static readonly int[] Around = { 1, 0, -1, 0, 0, 1, 0, -1, 1, 1, 1, -1, -1, 1, -1, -1 };
    static readonly int[][] Steps = { null, null, Straight, Jumps, Diagonal, Around, Around };
    // Piece-square bonuses from white's side, [endgame ? 1 : 0][code][square]; black reads square ^ 56.
    static readonly int[][][] Bonus = new int[2][][];

    sbyte[] sq;
    readonly int[] kings = new int[2];
    readonly int[][] moves = new int[MaxPly + 1][];
    readonly int[][] keys = new int[MaxPly + 1][];
    readonly int[,] killers = new int[MaxPly + 1, 2];
    int phase;

    static cgEngine()
    {
        for (int e = 0; e < 2; e++)
        {
            Bonus[e] = new int[7][];
            for (int p = 1; p <= 6; p++)
            {
                Bonus[e][p] = new int[64];
                for (int s = 0; s < 64; s++)
                {
                    int c = s & 7, row = 7 - (s >> 3);
                    int ring = Math.Min(Math.Min(c, 7 - c), Math.Min(row, 7 - row));
                    int b = 0;
                    if (p == 1)
                        b = (row - 1) * (row - 1) * 2 + ((c == 3 || c == 4) && (row == 3 || row == 4) ? 15 : 0);
                    else if (p == 2)
                        b = row == 6 ? 15 : 0;
                    else if (p == 3)
                        b = ring * 12 - 20;
                    else if (p == 4)
                        b = ring * 6 - 5;
                    else if (p == 5)
                        b = ring * 3;
                    else if (e == 1)
                        b = ring * 12;
                    else
                        b = row == 0 ? (c == 1 || c == 2 || c == 6 ? 20 : 0) : -15 * row;
                    Bonus[e][p][s] = b;
                }
            }
        }
    }

    public cgEngine()
    {
        for (int i = 0; i <= MaxPly; i++)
        {
            moves[i] = new int[256];
            keys[i] = new int[256];
        }
    }

    public void MakeMove(cgBoard board, bool cpuIsWhite, Action<cgSimpleMove> callback)
    {
        sq = (sbyte[])board.squares.Clone();
        Array.Clear(killers);
        kings[0] = kings[1] = -1;
        int pieces = 0;
        for (int s = 0; s < 64; s++)
        {
            if (sq[s] == 6) kings[0] = s;
            if (sq[s] == -6) kings[1] = s;
            if (Math.Abs(sq[s]) >= 2 && Math.Abs(sq[s]) <= 5) pieces++;
        }
        phase = pieces <= 4 ? 1 : 0;
        int depth = Math.Max(1, phase == 1 ? SearchDepthEndGame : SearchDepthStrong);
        int side = cpuIsWhite ? 1 : -1;

        // The legal moves at the root, best guess first; each deeper pass moves its best to the front.
        int[] list = moves[0];
        int n = Generate(side, list, false);
        int legal = 0;
        for (int i = 0; i < n; i++)
        {
            sbyte moved = sq[list[i] & 63], taken = Play(list[i]);
            if (!InCheck(side)) list[legal++] = list[i];
            Undo(list[i], moved, taken);
        }
        if (legal == 0) return;
        Order(list, keys[0], legal, 0);

        for (int d = 1; d <= depth; d++)
        {
            int alpha = -Infinity, best = 0;
            for (int i = 0; i < legal; i++)
            {
                sbyte moved = sq[list[i] & 63], taken = Play(list[i]);
                int score = -Search(d - 1, -Infinity, -alpha, -side, 1);
                Undo(list[i], moved, taken);
                if (score > alpha)
                {
                    alpha = score;
                    best = i;
                }
            }
            int chosen = list[best];
            Array.Copy(list, 0, list, 1, best);
            list[0] = chosen;
        }
        callback(new cgSimpleMove { from = list[0] & 63, to = list[0] >> 6 });
    }

    int Search(int depth, int alpha, int beta, int side, int ply)
    {
        if (depth <= 0 || ply >= MaxPly) return Quiesce(alpha, beta, side, ply);
        int[] list = moves[ply];
        int n = Generate(side, list, false);
        Order(list, keys[ply], n, ply);
        int legal = 0;
        for (int i = 0; i < n; i++)
        {
            int m = list[i];
            sbyte moved = sq[m & 63], taken = Play(m);
            if (InCheck(side))
            {
                Undo(m, moved, taken);
                continue;
            }
            legal++;
            int score = -Search(depth - 1, -beta, -alpha, -side, ply + 1);
            Undo(m, moved, taken);
            if (score >= beta)
            {
                if (taken == 0 && killers[ply, 0] != m)
                {
                    killers[ply, 1] = killers[ply, 0];
                    killers[ply, 0] = m;
                }
                return beta;
            }
            if (score > alpha) alpha = score;
        }
        if (legal == 0) return InCheck(side) ? -Mate + ply : 0;
        return alpha;
    }

    int Quiesce(int alpha, int beta, int side, int ply)
    {
        int stand = Evaluate() * side;
        if (stand >= beta || ply >= MaxPly) return stand;
        if (stand > alpha) alpha = stand;
        int[] list = moves[ply];
        int n = Generate(side, list, true);
        Order(list, keys[ply], n, -1);
        for (int i = 0; i < n; i++)
        {
            int m = list[i];
            sbyte moved = sq[m & 63], taken = Play(m);
            if (!InCheck(side))
            {
                int score = -Quiesce(-beta, -alpha, -side, ply + 1);
                if (score >= beta)
                {
                    Undo(m, moved, taken);
                    return beta;
                }
                if (score > alpha) alpha = score;
            }
            Undo(m, moved, taken);
        }
        return alpha;
    }

    // Pseudo-legal moves as from | to << 6; with capturesOnly, captures only.
    int Generate(int side, int[] list, bool capturesOnly)
    {
        int n = 0;
        for (int from = 0; from < 64; from++)
        {
            int p = sq[from] * side;
            if (p <= 0) continue;
            int c = from & 7, r = from >> 3;
            if (p == 1)
            {
                int r1 = r - side;
                if (r1 < 0 || r1 > 7) continue;
                if (sq[r1 * 8 + c] == 0 && !capturesOnly)
                {
                    list[n++] = from | (r1 * 8 + c) << 6;
                    int r2 = r1 - side;
                    if (!capturesOnly && r == (side > 0 ? 6 : 1) && sq[r2 * 8 + c] == 0)
                        list[n++] = from | (r2 * 8 + c) << 6;
                }
                for (int dc = -1; dc <= 1; dc += 2)
                {
                    int c1 = c + dc;
                    if (c1 >= 0 && c1 < 8 && sq[r1 * 8 + c1] * side < 0)
                        list[n++] = from | (r1 * 8 + c1) << 6;
                }
                continue;
            }
            int[] steps = Steps[p];
            bool slides = p == 2 || p == 4 || p == 5;
            for (int d = 0; d < steps.Length; d += 2)
            {
                int cc = c, rr = r;
                while (true)
                {
                    cc += steps[d];
                    rr += steps[d + 1];
                    if (cc < 0 || cc > 7 || rr < 0 || rr > 7) break;
                    int there = sq[rr * 8 + cc] * side;
                    if (there > 0) break;
                    if (there < 0 || !capturesOnly) list[n++] = from | (rr * 8 + cc) << 6;
                    if (there < 0 || !slides) break;
                }
            }
        }
        return n;
    }

    // Captures first (most valuable victim, then least valuable attacker), promotions, killers, then the rest.
    void Order(int[] list, int[] key, int n, int ply)
    {
        for (int i = 0; i < n; i++)
        {
            int m = list[i];
            int p = Math.Abs(sq[m & 63]), victim = Math.Abs(sq[m >> 6]), to = m >> 6;
            int k = 0;
            if (victim != 0) k = 10000 + Worth[victim] * 10 - Worth[p] / 10;
            if (p == 1 && (to < 8 || to >= 56)) k += 9000;
            else if (ply >= 0 && victim == 0 && (killers[ply, 0] == m || killers[ply, 1] == m)) k = killers[ply, 0] == m ? 2 : 1;
            key[i] = k;
        }
        // Insertion sort: stable, so equal keys keep generation order and the choice stays deterministic.
        for (int i = 1; i < n; i++)
        {
            int m = list[i], k = key[i], j = i - 1;
            while (j >= 0 && key[j] < k)
            {
                list[j + 1] = list[j];
                key[j + 1] = key[j];
                j--;
            }
            list[j + 1] = m;
            key[j + 1] = k;
        }
    }

    sbyte Play(int m)
    {
        int from = m & 63, to = m >> 6;
        sbyte p = sq[from], taken = sq[to];
        if ((p == 1 && to < 8) || (p == -1 && to >= 56)) p = (sbyte)(p * 5);
        sq[to] = p;
        sq[from] = 0;
        if (p == 6) kings[0] = to;
        else if (p == -6) kings[1] = to;
        return taken;
    }

    void Undo(int m, sbyte moved, sbyte taken)
    {
        int from = m & 63, to = m >> 6;
        sq[from] = moved;
        sq[to] = taken;
        if (moved == 6) kings[0] = from;
        else if (moved == -6) kings[1] = from;
    }

    bool InCheck(int side)
    {
        int k = kings[side > 0 ? 0 : 1];
        return k >= 0 && Attacked(k, -side);
    }

    bool Attacked(int s, int by)
    {
        int c = s & 7, r = s >> 3;
        int pr = r + by;
        if (pr >= 0 && pr < 8)
        {
            if (c > 0 && sq[pr * 8 + c - 1] == by) return true;
            if (c < 7 && sq[pr * 8 + c + 1] == by) return true;
        }
        for (int d = 0; d < 16; d += 2)
        {
            int cc = c + Jumps[d], rr = r + Jumps[d + 1];
            if (cc >= 0 && cc < 8 && rr >= 0 && rr < 8 && sq[rr * 8 + cc] == 3 * by) return true;
            cc = c + Around[d];
            rr = r + Around[d + 1];
            if (cc >= 0 && cc < 8 && rr >= 0 && rr < 8 && sq[rr * 8 + cc] == 6 * by) return true;
        }
        for (int d = 0; d < 16; d += 2)
        {
            int slider = d < 8 ? 2 * by : 4 * by;
            int cc = c, rr = r;
            while (true)
            {
                cc += Around[d];
                rr += Around[d + 1];
                if (cc < 0 || cc > 7 || rr < 0 || rr > 7) break;
                int there = sq[rr * 8 + cc];
                if (there == 0) continue;
                if (there == slider || there == 5 * by) return true;
                break;
            }
        }
        return false;
    }

    // Material and piece-square bonuses, from white's side.
    int Evaluate()
    {
        int score = 0;
        int[][] bonus = Bonus[phase];
        for (int s = 0; s < 64; s++)
        {
            int p = sq[s];
            if (p > 0) score += Worth[p] + bonus[p][s];
            else if (p < 0) score -= Worth[-p] + bonus[-p][s ^ 56];
        }
        return score;
    }
}
