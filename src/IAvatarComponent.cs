/*
 * An avatar item that also has a color, a Vec2 offset changed one axis at a time, and an active
 * check.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarComponent:IAvatarItem {
		IAvatarColor Color {get;}
		Vec2 Offset {get;}
		void ChangeColor(IAvatarColor color);
		void ChangeOffsetX(int offsetX);
		void ChangeOffsetY(int offsetY);
		bool IsActived();
	}
}
