/*
 * Ends a match with a result, a draw or a cheat, or quits it.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchFinisher {
		void Finalize(IMatchResult matchResult);
		void FinalizeWithDraw ();
		void FinalizeWithCheat ();
		void QuitMatch();
	}
}
