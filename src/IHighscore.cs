/*
 * One highscore entry: a long position, a score and its player.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IHighscore {
		long Position {get;}
		IScore Score {get;}
		IPlayer Player {get;}
	}
}
