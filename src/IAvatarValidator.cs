/*
 * Checks whether an avatar is valid for a given session player.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarValidator  {
		bool validate(ISessionPlayer player, IAvatar avatar);
	}
}
