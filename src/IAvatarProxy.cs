/*
 * An IAvatar that also exposes an AvatarDto property.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarProxy:IAvatar {
		AvatarDto AvatarDto {get;}

	}
}
