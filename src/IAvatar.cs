/*
 * Read side and change operations of an avatar: two colors, a sex and a fixed set of named
 * component slots, each an IAvatarComponent. Every property is get-only, so all changes go through
 * methods on the avatar rather than setters.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
	public interface IAvatar  {
		IAvatarColor ColorSkin {get;}
		IAvatarColor ColorHair {get;}
		ISex Sex {get;}
		IAvatarComponent Hair {get;}
		IAvatarComponent Eyes {get;}
		IAvatarComponent EyesBrows {get;}
		IAvatarComponent Nose {get;}
		IAvatarComponent Mouth {get;}
		IAvatarComponent Ears {get;}
		IAvatarComponent Forehead {get;}
		IAvatarComponent Cheekbones {get;}
		IAvatarComponent MouthFeatures {get;}
		IAvatarComponent EyeFeatures {get;}
		IAvatarComponent Beard {get;}
		IAvatarComponent Moustache {get;}
		IAvatarComponent Clothes {get;}
		IAvatarComponent TopClothes {get;}
		IAvatarComponent Neckpiece {get;}
		IAvatarComponent HeadPiece {get;}
		IAvatarComponent Glasses {get;}
		IAvatarComponent Earrings {get;}
		IAvatarComponent Miscelaneous {get;}
		IAvatarComponent Head {get;}
		IAvatarComponent Body {get;}
		IAvatarComponent Background {get;}

		/// <summary>
		/// Skin and hair colors are properties of the avatar itself rather than of a component, so
		/// they have their own change methods.
		/// </summary>
		void ChangeColorSkin(IAvatarColor color);
		void ChangeColorHair(IAvatarColor color);

		/// <summary>
		/// No slot argument is passed; the component carries its own Type through IAvatarItem.
		/// </summary>
		void ChangeComponent(IAvatarComponent avatarComponent);
		void ChangeComponentColor(IAvatarComponent avatarComponent,IAvatarColor color);
		void ChangeComponentOffsetX(IAvatarComponent avatarComponent,int offsetX);
		void ChangeComponentOffsetY(IAvatarComponent avatarComponent,int offsetY);

		List<IAvatarComponent> GetComponents();
		IAvatarComponent GetComponent(string type);

		/// <summary>
		/// Takes a type and an id, the same pair that IAvatarItem exposes as Type and Id.
		/// </summary>
		bool IsComponentActived(string type,string id);


	}
}
