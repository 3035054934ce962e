/*
 * A named game zone with ten checks, one for each game type.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IGameZone {
		string Name {get;}
		bool Is8Ball ();
		bool Is9Ball ();
		bool IsCarambole ();
		bool IsChess ();
		bool IsConnect4 ();
		bool IsParchis ();
		bool IsDominoes();
		bool IsCheckers ();
		bool IsBrisca ();
		bool IsTute ();
	}
}
