/*
 * A match chat with a flag for whether all players are friends.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IMatchChat:IChat{
		bool AreAllPlayerFriends { get; }
		void SetAreAllPlayerFriends(bool areAllPlayerFriends);
	}
}
