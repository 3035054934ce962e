/*
 * Serializable form of one avatar component with lowercase property names. Create copies a
 * component, turning its color into a ColorDto and cloning its offset. Either field is left null
 * when the source has none.
 */
using System;using System.ComponentModel;namespace CoreNS {
	public class AvatarComponentDto {
		
		public AvatarComponentDto () {}
		
		public string type { get; set; }
		public string id { get; set; }

		[DefaultValue(null)]
		public ColorDto color { get; set; }

		[DefaultValue(null)]
		public Vec2 offset { get; set; }

		public static AvatarComponentDto Create(IAvatarComponent avatarComponent) {
			AvatarComponentDto avatarComponentDto = new AvatarComponentDto ();
			avatarComponentDto.type = avatarComponent.Type;
			avatarComponentDto.id = avatarComponent.Id;
			if (avatarComponent.Color != null) {
				avatarComponentDto.color = new ColorDto (avatarComponent.Color);
			}
			if (avatarComponent.Offset != null) {
				avatarComponentDto.offset = avatarComponent.Offset.Clone ();
			}
			return avatarComponentDto;
		}
	}
}
