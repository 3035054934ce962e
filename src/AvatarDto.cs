/*
 * Serializable avatar snapshot holding colors, a sex wrapper and component DTOs. The constructor
 * starts components as an empty list.
 */
using System;using System.Collections.Generic;namespace CoreNS {
	public class AvatarDto {

		public AvatarDto () {
			components = new List<AvatarComponentDto> ();
		}

		public const string MAN = "man";
		public const string WOMAN = "woman";
		public const string UNDEFINED = "undefined";
		
		public ColorDto colorSkin { get; set; }
		public ColorDto colorHair { get; set; }
		public AvatarSexDto sex { get; set; }
		public List<AvatarComponentDto> components { get; set; }

	}
}
