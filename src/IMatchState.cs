/*
 * The open or closed state of a match, given as two checks.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchState {
		bool IsOpen();
		bool IsClose();
	}
}
