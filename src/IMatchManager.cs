/*
 * Exposes a match and a ChangeRound call, as IMatch does.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchManager {
		IMatch Match {get;}
		void ChangeRound();
	}
}
