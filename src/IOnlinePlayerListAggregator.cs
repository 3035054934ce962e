/*
 * Takes in a list of online player entries and a total online player count.
 */
using System.Collections.Generic;
namespace CoreNS
{
	public interface IOnlinePlayerListAggregator
	{
		void AddPlayerIds (List<IPlayerOnlineListData> playerIds);
		void SetOnlinePlayerCount (int count);
	}
}
