/*
 * Context view whose Awake creates the more-games context with auto-startup and starts it at once.
 */
using UnityEngine;

namespace CoreNS
{
	public class MoreGamesStrange : ContextViewBase
	{
		void Awake () {
			context = new MoreGamesContext (this, true);
			context.Start ();
		}
	}
}
