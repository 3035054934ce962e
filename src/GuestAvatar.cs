/*
 * Builds a default avatar for guests, with the sex set to Man. It starts with no components and
 * two fixed colors, then adds eight base parts, all with id "1". Finally the background is given
 * the same color as the first color passed to the base constructor.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class GuestAvatar : Avatar
	{
		public GuestAvatar() : base(new List<IAvatarComponent>(), new AvatarColor(255, 233, 205), new AvatarColor(0, 0, 0), new Man())
		{
			ChangeComponent(new AvatarComponent("head", "1"));
			ChangeComponent(new AvatarComponent("mouth", "1"));
			ChangeComponent(new AvatarComponent("nose", "1"));
			ChangeComponent(new AvatarComponent("hair", "1"));
			ChangeComponent(new AvatarComponent("eyes", "1"));
			ChangeComponent(new AvatarComponent("eyebrows", "1"));
			ChangeComponent(new AvatarComponent("baseclothes", "1"));
			ChangeComponent(new AvatarComponent("background", "1"));
			ChangeComponentColor(Background, new AvatarColor(255, 233, 205));
		}
	}

}
