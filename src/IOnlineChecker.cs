/*
 * Answers whether a given player is currently online in the game.
 */
using strange.extensions.signal.impl;

namespace CoreNS
{
	public interface IOnlineChecker
	{
		bool IsOnlineInGame (IPlayer player);
	}
}
